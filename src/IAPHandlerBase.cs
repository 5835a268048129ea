using UnityEngine;

public class IAPHandlerBase : MonoBehaviour
{
}

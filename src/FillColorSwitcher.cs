/*
 * A Unity component that declares no fields or methods, so it runs no code.
 */
using UnityEngine;

public class FillColorSwitcher : MonoBehaviour
{
}

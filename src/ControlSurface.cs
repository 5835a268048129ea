/*
 * An empty MonoBehaviour that ControlArea references as its control surface.
 */
using UnityEngine;

public class ControlSurface : MonoBehaviour
{
}

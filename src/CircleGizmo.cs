/*
 * Stores a colour and a radius, default 1, for drawing a circle gizmo.
 */
using UnityEngine;

public class CircleGizmo : MonoBehaviour
{
    public Color drawColor;
    public float radius = 1.0f;
}

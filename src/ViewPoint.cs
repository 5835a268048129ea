/*
 * LateUpdate component with a cached Transform and a static shader property id, which the static
 * constructor sets once for all instances.
 */
using UnityEngine;

public class ViewPoint : MonoBehaviour
{
    [System.NonSerialized] private Transform MyTransform;

    private static readonly int ShaderId_ViewPoint;

    private void Start()
    {
    }

    private void LateUpdate()
    {
    }

    static ViewPoint()
    {
    }
}

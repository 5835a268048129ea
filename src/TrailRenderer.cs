using Dreamteck.Splines;
using UnityEngine;

/// <summary>
/// Boost trail component that runs along a spline; Init(null) detaches it. Declared in the global
/// namespace, so the game's files name this one rather than UnityEngine.TrailRenderer.
/// </summary>
public class TrailRenderer : MonoBehaviour
{
    public SplineComputer spline;

    public void Init(SplineComputer spline)
    {
        this.spline = spline;
    }
}

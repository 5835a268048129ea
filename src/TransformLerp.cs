/*
 * Holds start and end values for position and scale, each with its own AnimationCurve, for
 * DoProgress to map a progress value onto.
 */
using UnityEngine;

public class TransformLerp : MonoBehaviour
{
    public Vector3 StartPosition;
    public Vector3 EndPosition;
    public AnimationCurve PositionCurve;
    public Vector3 StartScale;
    public Vector3 EndScale;
    public AnimationCurve ScaleCurve;

    public void DoProgress(float progress)
    {
    }
}

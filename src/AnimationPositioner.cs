using UnityEngine;

// Places an animated model at its preview position; the perf test removes it from the copies it spreads out itself.
public class AnimationPositioner : MonoBehaviour
{
}

using UnityEngine;

/// <summary>
/// A ghost's recorded run as played back: its forward speed.
/// </summary>
public partial class GhostPlayback : ScriptableObject
{
    public float forwardSpeed;
}

using UnityEngine;

/// <summary>
/// Forward mover of a racer's body; the body's playback it follows.
/// </summary>
public partial class PlayerSpeedyForwardMover : MonoBehaviour
{
    [System.NonSerialized] public GhostPlaybackController bodyPlayback;
}

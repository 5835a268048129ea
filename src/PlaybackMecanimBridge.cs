using UnityEngine;

/// <summary>
/// Connects a ghost's playback to the animator of its character body.
/// </summary>
public partial class PlaybackMecanimBridge
{
    public Animator animator;
    public PlayerSpeedyCharacterParts bodyCharacter;
    public PlayerSpeedyMagnetEffect magnetEffect;

    public void SetAnimatorEnabled(bool enabled)
    {
        if (animator != null)
            animator.enabled = enabled;
    }
}

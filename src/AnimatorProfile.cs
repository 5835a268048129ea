using UnityEngine;

/// <summary>
/// Animator parameters of the runner's speed multipliers.
/// </summary>
public static class AnimatorProfile
{
    public static readonly int HighJumpSpeedMultiId = Animator.StringToHash("highJumpSpeedMulti");
    public static readonly int SuperheroSpeedMultiId = Animator.StringToHash("superheroSpeedMulti");
    public static readonly int TreadmillRunSpeedMultiId = Animator.StringToHash("treadmillRunSpeedMulti");
}

using System;

/// <summary>
/// The timed effect that PlayerSkills builds in code: counter runs down from the given time, and while it is
/// playing a repeating effect calls its action each update until the action stops it.
/// </summary>
public partial class EffectPlayer
{
    [NonSerialized] public float counter;
    [NonSerialized] public bool isPlaying, isRepeat;
    [NonSerialized] public Action effectAction;

    public EffectPlayer()
    {
    }

    public EffectPlayer(float time, Action effectAction)
    {
        counter = time;
        this.effectAction = effectAction;
    }

    /// <summary>
    /// One update of deltaTime seconds; a repeating effect that stops playing lets go of its action.
    /// </summary>
    public void UpdateCounter(float deltaTime)
    {
        counter -= deltaTime;
        if (isPlaying && isRepeat)
        {
            effectAction();
            if (!isPlaying) effectAction = null;
        }
    }
}

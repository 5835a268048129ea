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
    /// One update of deltaTime seconds: a repeating effect calls its action, and lets go of it once the action
    /// stops it from playing. Before its first play (its skill not started yet) it is only called again.
    /// </summary>
    public void UpdateCounter(float deltaTime)
    {
        counter -= deltaTime;
        if (isRepeat && effectAction != null)
        {
            bool wasPlaying = isPlaying;
            effectAction();
            if (wasPlaying && !isPlaying) effectAction = null;
        }
    }
}

using UnityEngine;

/// <summary>
/// Left-moving state with originalX, targetX and chainedState. Movement stays at the base default.
/// </summary>
public class BossMoveLeft : BossBehavior
{
    float duration;

    float timelapse;
    float originalX;
    float targetX;
    BossState chainedState;

    public override void Init(params object[] parameter)
    {
    }

    protected override void UpdateInternal()
    {
    }
}

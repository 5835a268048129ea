using UnityEngine;

/// <summary>
/// Right-moving counterpart of BossMoveLeft with the same fields. Movement stays at the base
/// default.
/// </summary>
public class BossMoveRight : BossBehavior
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

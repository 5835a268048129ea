using UnityEngine;

/// <summary>
/// Boss state for dropping traps, with duration and dropTime as its time fields.
/// </summary>
public class BossDropTrap : BossBehavior
{
    float duration;
    float dropTime;

    public override void Init(params object[] parameter)
    {
    }

    protected override void UpdateInternal()
    {
    }
}

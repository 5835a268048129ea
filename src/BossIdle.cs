using UnityEngine;

/// <summary>
/// Idle state. It keeps the base default with movement disabled.
/// </summary>
public class BossIdle : BossBehavior
{
    public override void Init(params object[] parameter)
    {
    }

    protected override void UpdateInternal()
    {
    }
}

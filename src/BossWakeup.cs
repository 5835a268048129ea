using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BossWakeup : BossBehavior
{
    /// <summary>
    /// Restates the base default. BossDefeated is the only shown state that returns true.
    /// </summary>
    protected override bool MovementEnable { get => false; }

    public override void Init(params object[] parameter)
    {
    }

    protected override void UpdateInternal()
    {
    }

    IEnumerator<float> Focusing(float focusDur, float speedIn, float speedOut)
    {
        yield return 0;
    }

    private void OnFocus()
    {
    }
}

using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BossDefeated : BossBehavior
{
    /// <summary>
    /// duration, timelapse and focused are the state's own timing and focus fields.
    /// </summary>
    float duration;

    float timelapse;
    bool focused;

    public override void Init(params object[] parameter)
    {
    }

    /// <summary>
    /// Unlike the base and BossWakeup, this state returns true for movement.
    /// </summary>
    protected override bool MovementEnable { get => true; }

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

/*
 * Boss state that waits one second on an MEC coroutine, then moves the boss to Idle.
 */
using System.Collections;
using System.Collections.Generic;
using MEC;
using UnityEngine;

public class BossWakeup : BossBehavior
{
    protected override bool MovementEnable { get => false; }

    // The boss shows for a second before the fight starts.
    public override void Init(params object[] parameter)
    {
        controller = GetComponent<BossController>();
        transform = gameObject.transform;
        animator = GetComponent<Animator>();
        Timing.RunCoroutine(Focusing(1f, 0f, 0f));
    }

    protected override void UpdateInternal()
    {
    }

    IEnumerator<float> Focusing(float focusDur, float speedIn, float speedOut)
    {
        yield return Timing.WaitForSeconds(focusDur);
        OnFocus();
    }

    private void OnFocus()
    {
        // The MEC coroutine is not tied to this component, so before switching to Idle it checks
        // that the component still exists (Unity's overloaded null check after Destroy) and is
        // enabled.
        if (this != null && enabled)
            controller.ChangeState(BossState.Idle);
    }
}

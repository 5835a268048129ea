/*
 * Boss state that hops one lane left in a half-second arc, then switches to the state passed as
 * the first Init parameter, or to Idle when none is given.
 */
using UnityEngine;

public class BossMoveLeft : BossBehavior
{
    float duration;

    float timelapse;
    float originalX;
    float targetX;
    BossState chainedState;

    // The boss jumps one lane to the left over duration, then goes on to the chained state.
    public override void Init(params object[] parameter)
    {
        controller = GetComponent<BossController>();
        transform = gameObject.transform;
        animator = GetComponent<Animator>();
        duration = 0.5f;
        timelapse = 0f;
        originalX = transform.localPosition.x;
        targetX = originalX - controller.MC.GetLaneWidth();
        // parameter[0] is unboxed to BossState, so any other type there throws
        // InvalidCastException.
        chainedState = parameter.Length > 0 ? (BossState)parameter[0] : BossState.Idle;
        // The lane index drops at Init, before the hop is drawn, so the controller already reports
        // the destination lane during the jump.
        controller.currentLane = (Enums.LANE)((int)controller.currentLane - 1);
    }

    protected override void UpdateInternal()
    {
        timelapse += Time.deltaTime;
        float t = Mathf.Clamp01(timelapse / duration);
        // Sin(t·π)·1.5 lifts the boss to 1.5 at mid-hop (t=0.5) and brings it back to 0 at both
        // ends.
        transform.localPosition = new Vector3(Mathf.Lerp(originalX, targetX, t), Mathf.Sin(t * Mathf.PI) * 1.5f, transform.localPosition.z);
        if (t >= 1f)
            controller.ChangeState(chainedState);
    }
}

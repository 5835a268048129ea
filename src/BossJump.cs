using UnityEngine;

/// <summary>
/// The Jump state BossController's Update sends an idle boss to: it jumps to a neighbouring lane (BossMoveLeft or
/// BossMoveRight, towards the middle from an outer lane) and then drops its traps.
/// </summary>
public class BossJump : BossBehavior
{
    public override void Init(params object[] parameter)
    {
        controller = GetComponent<BossController>();
        transform = gameObject.transform;
        animator = GetComponent<Animator>();
    }

    protected override void UpdateInternal()
    {
        bool right = controller.currentLane == Enums.LANE.Left || controller.currentLane == Enums.LANE.Middle && Random.value < 0.5f;
        controller.ChangeState(right ? BossState.ChangeLaneRight : BossState.ChangeLaneLeft, BossState.DropObstacle);
    }
}

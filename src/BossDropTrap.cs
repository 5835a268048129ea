using UnityEngine;

/// <summary>
/// Boss state for dropping traps, with duration and dropTime as its time fields.
/// </summary>
public class BossDropTrap : BossBehavior
{
    float duration;
    float dropTime;

    // Each drop waits the time the controller gives it (the wave's time between bombs), then the trap falls.
    public override void Init(params object[] parameter)
    {
        controller = GetComponent<BossController>();
        transform = gameObject.transform;
        animator = GetComponent<Animator>();
        dropTime = duration = controller.AnimationInTimeAvailable;
    }

    protected override void UpdateInternal()
    {
        dropTime -= Time.deltaTime;
        if (dropTime > 0f)
            return;
        controller.DropTrap();
        dropTime = duration = controller.AnimationInTimeAvailable;
    }
}

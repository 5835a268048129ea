using UnityEngine;

/// <summary>
/// Idle state. It keeps the base default with movement disabled.
/// </summary>
public class BossIdle : BossBehavior
{
    public override void Init(params object[] parameter)
    {
        controller = GetComponent<BossController>();
        transform = gameObject.transform;
        animator = GetComponent<Animator>();
    }

    // The boss stands on the track until BossController's Update sends it to jump.
    protected override void UpdateInternal()
    {
        Vector3 position = transform.localPosition;
        transform.localPosition = new Vector3(position.x, 0f, position.z);
    }
}

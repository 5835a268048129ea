/*
 * Base for boss state components: Unity's Update forwards each frame to the subclass's
 * UpdateInternal, and subclasses fill the shared controller, transform and animator fields in
 * Init, which takes loosely typed parameters.
 */
using UnityEngine;

public abstract class BossBehavior : MonoBehaviour
{
    public enum BossAttackType
    {
        NONE,
        PROJECTILE
    }

    public BossState BossState;

    protected BossController controller;
    protected Transform transform;
    protected Animator animator;

    protected abstract void UpdateInternal();

    public void Update()
    {
        UpdateInternal();
    }

    public abstract void Init(params object[] parameter);

    protected virtual bool MovementEnable { get => false; }

    protected float CalcAnimSpeedMulti(float animDuration, float timeAvailable)
    {
        return 0;
    }
}

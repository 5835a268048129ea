/*
 * Per-skill activation state created when a group starts: the skill's index, a visual-only byte
 * and the owning group activation. One subclass also carries an instance transform and an
 * activation position and forward; another carries a coroutine.
 */
using Prirarix.Base;

namespace Prirarix.Skills
{
    public class SkillActivationInstancePosition : SkillActivationBase, ISkillData_Instance, ISkillData_ActivationPosition
    {
        public UnityEngine.Transform Instance;
        public UnityEngine.Vector3 activationPos;
        public UnityEngine.Vector3 activationForward;

        /// <summary>
        /// The explicit members map the interfaces onto the public fields, so
        /// InstanceSkills.Target, which casts shared skill data to ISkillData_Instance, reads this
        /// same Instance.
        /// </summary>
        UnityEngine.Transform ISkillData_Instance.Instance { get { return Instance; } set { Instance = value; } }
        UnityEngine.Vector3 ISkillData_ActivationPosition.activationPos { get { return activationPos; } set { activationPos = value; } }
        UnityEngine.Vector3 ISkillData_ActivationPosition.activationForward { get { return activationForward; } set { activationForward = value; } }
    }

    public class SkillActivationBase 
    {
        public byte skillIndex;
        public byte VisualOnly;
        public SkillGroupActivation skillGroupActivation;

        public ItemAsset MyItemAsset => null;
        public BaseSkill MySkill => null;
        public bool ExecutionEnded => false;
        public bool CleanupDone => false;

        public byte State { set { } get { return 0; } }

        public virtual UnityEngine.Transform ptrTransform => null;

        /// <summary>
        /// Releases the activation from its group once the group runs the skill anew.
        /// </summary>
        public virtual void Dispose()
        {
            // Cleanup calls this after the skill's SkillExecutionEnded, so the group reference is
            // still set during that call.
            skillGroupActivation = null;
        }
    }

    public class SkillActivationCoroutine : SkillActivationBase
    {
        public System.Collections.Generic.IEnumerator<float> coroutine;

        public BaseSkill.UPDATE_STATUS GetStatus() { return default; }
    }
}

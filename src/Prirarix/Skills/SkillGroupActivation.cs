using Prirarix.Base;
using Prirarix.Extensions;
using MEC;
using UnityEngine;

namespace Prirarix.Skills
{
    /// <summary>
    /// CreateAssetMenu makes each configured skill an asset created from the editor's Create menu.
    /// </summary>
    [CreateAssetMenu]
    public sealed class ModifyStatSkill : BaseSkill
    {
        /// <summary>
        /// Unity stores enum fields as their integer value, so reordering or inserting members
        /// changes the action of existing assets.
        /// </summary>
        public enum Action
        {
            Increment,
            Set,
            Multiply,
            Divide
        }

        public STATTYPE statType;
        public Action action;
        public float value;

        public override BaseSkill.UPDATE_STATUS DoExecution(SkillGroupActivation groupActivation, byte skillIndex)
        {
            return default;
        }
    }

    [CreateAssetMenu]
    public sealed class MoveInstanceSkill : BaseSkill
    {
        /// <summary>
        /// Implicit values 0 and 1 are what assets store, so keep the member order.
        /// </summary>
        public enum MoveType
        {
            Forward,
            ForwardInstance
        }

        public MoveType moveType;
        public float speed;
        public float maxDistance;

        public override SkillData SkillDataRequired() { return default; }

        public override BaseSkill.UPDATE_STATUS DoExecution(SkillGroupActivation groupActivation, byte skillIndex)
        {
            return default;
        }
    }

    [CreateAssetMenu]
    public sealed class RotateInstanceSkill : BaseSkill
    {
        /// <summary>
        /// Members get implicit values 0 to 6. Saved skills hold these numbers, so add new members
        /// at the end only.
        /// </summary>
        public enum RotateType
        {
            SetRotation,
            SetLocalRotationInstance,
            SetWorldRotationInstance,
            LinearInstanceLocal,
            Linear,
            SineWaveInstanceLocal,
            SineWave
        }
        public RotateType rotateType;
        public float angle;
        public float duration;
        public Vector3 axis;
        public byte unscaledTime;

        public override SkillData SkillDataRequired() { return default; }

        public override SkillActivationBase CreateActivation(SkillGroupActivation skillGroupActivation, byte skillIndex)
        {
            return null;
        }

        public override BaseSkill.UPDATE_STATUS DoExecution(SkillGroupActivation groupActivation, byte skillIndex)
        {
            return default;
        }
    }
}

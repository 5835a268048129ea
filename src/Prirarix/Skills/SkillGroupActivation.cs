using Prirarix.Base;
using MEC;
using System.Collections.Generic;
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

        /// <summary>
        /// Changes the runtime value of the item's stat of statType.
        /// </summary>
        public override BaseSkill.UPDATE_STATUS DoExecution(SkillGroupActivation groupActivation, byte skillIndex)
        {
            ref float stat = ref groupActivation.itemAsset.stats[(byte)statType].value.runtimeValueFlat;
            switch (action)
            {
                case Action.Increment: stat += value; break;
                case Action.Set: stat = value; break;
                case Action.Multiply: stat *= value; break;
                case Action.Divide: stat /= value; break;
            }
            return UPDATE_STATUS.Done;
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

        /// <summary>
        /// The activation's elapsed holds the distance moved so far.
        /// </summary>
        public override SkillActivationBase CreateActivation(SkillGroupActivation skillGroupActivation, byte skillIndex)
        {
            return FromPoolAndPlot<WaitSkill.WaitSkillActivation>(skillGroupActivation, skillIndex);
        }

        /// <summary>
        /// Moves the executer (Forward) or the activation's instance (ForwardInstance) along its forward at speed
        /// until it has gone maxDistance.
        /// </summary>
        public override BaseSkill.UPDATE_STATUS DoExecution(SkillGroupActivation groupActivation, byte skillIndex)
        {
            var moved = (WaitSkill.WaitSkillActivation)groupActivation.skillExecutionDatas[skillIndex].skillActivation;
            Transform target = InstanceSkills.Target(groupActivation, moveType == MoveType.ForwardInstance);
            if (!target) return UPDATE_STATUS.Done;
            float step = Mathf.Min(speed * Time.deltaTime, maxDistance - moved.elapsed);
            target.position += target.forward * step;
            return (moved.elapsed += step) >= maxDistance ? UPDATE_STATUS.Done : UPDATE_STATUS.YieldFrame;
        }
    }

    static class InstanceSkills
    {
        /// <summary>
        /// The activation's instance, or the executer's own transform, as CopyActivationPositionSkill falls back to.
        /// </summary>
        public static Transform Target(SkillGroupActivation groupActivation, bool instance) => instance
            ? (groupActivation.activations.sharedSkillData as ISkillData_Instance)?.Instance
            : groupActivation.activations.skillExecuter.transform;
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

        /// <summary>
        /// The activation's elapsed holds the part of duration the rotation has run, from 0 to 1.
        /// </summary>
        public override SkillActivationBase CreateActivation(SkillGroupActivation skillGroupActivation, byte skillIndex)
        {
            return FromPoolAndPlot<WaitSkill.WaitSkillActivation>(skillGroupActivation, skillIndex);
        }

        /// <summary>
        /// The Set types turn the target to angle about axis at once. Linear turns it by angle over duration;
        /// SineWave swings it angle to each side and back over duration. The Instance types act on the activation's
        /// instance, the others on the executer; Local ones turn about the local axis.
        /// </summary>
        public override BaseSkill.UPDATE_STATUS DoExecution(SkillGroupActivation groupActivation, byte skillIndex)
        {
            bool instance = rotateType != RotateType.SetRotation && rotateType != RotateType.Linear && rotateType != RotateType.SineWave;
            Transform target = InstanceSkills.Target(groupActivation, instance);
            if (!target) return UPDATE_STATUS.Done;
            switch (rotateType)
            {
                case RotateType.SetRotation:
                case RotateType.SetWorldRotationInstance:
                    target.rotation = Quaternion.AngleAxis(angle, axis);
                    return UPDATE_STATUS.Done;
                case RotateType.SetLocalRotationInstance:
                    target.localRotation = Quaternion.AngleAxis(angle, axis);
                    return UPDATE_STATUS.Done;
            }
            var rotation = (WaitSkill.WaitSkillActivation)groupActivation.skillExecutionDatas[skillIndex].skillActivation;
            float before = rotation.elapsed;
            rotation.elapsed = Mathf.Min(before + (unscaledTime > 0 ? Time.unscaledDeltaTime : Time.deltaTime) / duration, 1f);
            float turn = rotateType == RotateType.Linear || rotateType == RotateType.LinearInstanceLocal
                ? angle * (rotation.elapsed - before)
                : angle * (Mathf.Sin(rotation.elapsed * 2f * Mathf.PI) - Mathf.Sin(before * 2f * Mathf.PI));
            target.Rotate(axis, turn, instance ? Space.Self : Space.World);
            return rotation.elapsed >= 1f ? UPDATE_STATUS.Done : UPDATE_STATUS.YieldFrame;
        }
    }

    public partial class SkillGroupActivationBase
    {
        /// <summary>
        /// Skill bits are kept in uint masks, so a group runs at most 32 skills.
        /// </summary>
        public const int MaxSkillsPerGroup = 32;

        protected SkillGroupActivationBase()
        {
            skillExecutionDatas = new SkillExecutionData[MaxSkillsPerGroup];
        }

        public SkillGroupActivation skillGroup => this as SkillGroupActivation;
        public byte currentSkillIndex => skillIndex;
    }

    /// <summary>
    /// One run of a SkillGroup of an item's activations: which skill is current, which ran and which block.
    /// </summary>
    public sealed class SkillGroupActivation : SkillGroupActivationBase
    {
        public struct SourceActivation
        {
            public SkillActivationBase[] activations;
        }

        public bool Active;
        public ItemAssetActivations.ExecutionStatusType executionStatus;
        public SourceActivation sourceActivation;
        public uint executed;
        public int blocked;
        public SkillGroupActivation next;
        public readonly ushort[] index = new ushort[1];

        public SkillGroupActivation(ItemAssetActivations itemAssetActivations, ushort callerId)
        {
            this.itemAssetActivations = itemAssetActivations;
            index[0] = callerId;
            groupActivationId = (ushort)SkillExecuterBase.groupActivations.Count;
            SkillExecuterBase.groupActivations.Add(this);
        }

        public ItemAssetActivations activations => itemAssetActivations;
        public ItemAsset itemAsset => itemAssetActivations.itemAsset;
        public byte skillGroupIndex => groupIndex;
        public List<BaseSkill> skills => itemAssetActivations.itemAsset.SkillGroups[groupIndex].Skills;
        public ref byte SkillIndex => ref skillIndex;

        public void Activate()
        {
            callerGroupActivationId = index[0];
            skillIndex = 0;
            executed = 0;
            blocked = 0;
            executionStatus = ItemAssetActivations.ExecutionStatusType.None;
            status = BaseSkill.UPDATE_STATUS.YieldFrame;
            List<BaseSkill> groupSkills = skills;
            sourceActivation.activations = new SkillActivationBase[groupSkills.Count];
            for (byte i = 0; i < groupSkills.Count; i++)
            {
                skillExecutionDatas[i] = default;
                sourceActivation.activations[i] = skillExecutionDatas[i].skillActivation = groupSkills[i].CreateActivation(this, i);
            }
            Active = true;
        }

        public void Deactivate()
        {
            Active = false;
        }

        public bool CheckExecutedFlag(byte skillIndex) => (executed & (1u << skillIndex)) != 0;

        public bool IsSkillDoneAtLeastOnce(byte skillIndex) => CheckExecutedFlag(skillIndex);

        public bool IsSkillBlocked(int skillIndex) => (blocked & (1 << skillIndex)) != 0;

        /// <summary>
        /// The data a skill requires must come from the item activation or from a skill before it.
        /// </summary>
        public bool CheckSkillExecutableSourceChecks(int skillIndex)
        {
            List<BaseSkill> groupSkills = skills;
            SkillData provided = itemAssetActivations.skillDataProvided;
            for (int i = 0; i < skillIndex; i++)
                provided |= groupSkills[i].SkillDataProvided();
            return (groupSkills[skillIndex].SkillDataRequired().flags & ~provided.flags) == 0;
        }

        public void ForceEndSkill(byte skillIndex)
        {
            skills[skillIndex].SkillExecutionEnded(this, skillIndex);
            executed |= 1u << skillIndex;
            blocked &= ~(1 << skillIndex);
        }
    }
}

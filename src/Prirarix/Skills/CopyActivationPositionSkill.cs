/*
 * Copies position and/or forward direction from a source Transform onto a destination Transform in
 * one step, then reports Done. The bool fields pick both ends: the source is the caller's shared
 * source data or the executer's transform, and the destination is that source itself, a GameObject
 * created per activation, the caller's shared instance, or the executer. SkillDataRequired and
 * SkillDataProvided derive, from the same flags, which shared data this skill reads and which it
 * hands on.
 */
using Prirarix.Base;
using UnityEngine;

namespace Prirarix.Skills;

[SkillMeta(SkillName = "Copy Activation Position", SkillGroup = SKILLGROUP.Instance, SkillType = SKILLTYPE.CopyActivationTransform)]
[CreateAssetMenu(menuName = "Skill Mod/Copy Activation Transform", fileName = "CopyActivationTransform")]
public sealed class CopyActivationPositionSkill : BaseSkill
{
    public bool provideCopy;
    public bool findSourceFromCaller;
    public bool findTargetFromCaller;
    public bool modifyOriginal;
    public bool copyPositionFromInstance;
    public bool copyForwardFromInstance;

    /// <summary>
    /// Source is required only when it is looked up from the caller; the target instance is
    /// required only when it is looked up and the source is not itself the destination.
    /// </summary>
    public override SkillData SkillDataRequired()
    {
        SkillData data = default;
        if (findSourceFromCaller)
        {
            data |= SkillData.Source;
        }
        
        if (findTargetFromCaller && !modifyOriginal)
        {
            data |= SkillData.TargetInstance;
        }

        return data;
    }

    /// <summary>
    /// provideCopy takes precedence here: it offers the activation position and the new instance
    /// instead of the modified caller target.
    /// </summary>
    public override SkillData SkillDataProvided()
    {
        SkillData data = default;
        
        if (provideCopy)
        {
            data |= SkillData.ActivationPosition;
            data |= SkillData.Instance;
        }
        else if (modifyOriginal && (findSourceFromCaller || findTargetFromCaller))
        {
            data |= SkillData.TargetInstance;
        }

        return data;
    }

    public override SkillActivationBase CreateActivation(SkillGroupActivation skillGroupActivation, byte skillIndex)
    {
        var activation = new Activation
        {
            skillGroupActivation = skillGroupActivation,
            skillIndex = skillIndex,
        };
        // Each activation with provideCopy gets its own empty GameObject, which DoExecution then
        // uses as the destination.
        if (provideCopy)
        {
            var transform = new GameObject();
            activation.instance = transform;
        }
        
        return activation;
    }

    public override UPDATE_STATUS DoExecution(SkillGroupActivation groupActivation, byte skillIndex)
    {
        ItemAssetActivations activations = groupActivation.activations;
        // Direct cast: the slot at skillIndex must hold this skill's Activation type.
        var activation = (Activation) groupActivation.skillExecutionDatas[skillIndex].skillActivation;
            
        Transform source;
        Transform destination;
            
        if (findSourceFromCaller)
        {
            source = (activations.sharedSkillData as ISkillData_Source)?.Get()?.transform;
            // A missing caller source ends the step as Done without copying anything.
            if (!source) return UPDATE_STATUS.Done;
        }
        else
        {
            source = activations.skillExecuter.transform;
        }

        // modifyOriginal is checked before provideCopy, so with both set the source itself is the
        // destination.
        if (modifyOriginal)
        {
            destination = source;
        }
        else if (provideCopy)
        {
            destination = activation.instance.transform;
        }
        else
        {
            if (findTargetFromCaller)
            {
                destination = (activations.sharedSkillData as ISkillData_Instance)?.Instance;
                if (!destination) return UPDATE_STATUS.Done;
            }
            else
            {
                destination = activations.skillExecuter.transform;
            }
        }

        if (copyPositionFromInstance)
        {
            destination.position = source.position;
        }
            
        if (copyForwardFromInstance)
        {
            destination.forward = source.forward;
        }
        
        return UPDATE_STATUS.Done;
    }

    public class Activation : SkillActivationBase
    {
        public GameObject instance;
            
        /// <summary>
        /// Unity's overloaded null check also yields null once the GameObject has been destroyed.
        /// </summary>
        public override Transform ptrTransform => instance ? instance.transform : null;
    }
}

using System;
using System.Runtime.CompilerServices;
using Prirarix.Base;
using UnityEngine;
using UnityEngine.Rendering;

namespace Prirarix.Skills;

public abstract class BaseSkill : ScriptableObject
{
    [HideInInspector] public byte Enabled = 1;
    [HideInInspector] public byte _BlockExecution;
    public enum ExecutionModeType : byte
    {
        BlockExecution = 1 << 0,// Skill will block until activation is no longer needed. Used for looping and other presentation. Example: animation loops for as long as it didn't reach a label.
        NextSkillChained = 1 << 1,// Skip indexing and progress to next skill when this one is done.
        BlockUntilAllChainedActivated = 1 << 2,// Skill will block other skill executions until all skills in the chain has been activated.
        NoSkillActivation = 1 << 3// Skip index increment at the start of skill execution.
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool CheckExecutionMode(ExecutionModeType type)
    {
        // True if any bit of type is set in executionMode, so a combined mask matches on any one
        // of its flags.
        return (executionMode & type) > 0;
    }

    public enum UPDATE_STATUS : byte
    {
        [Obsolete("Do not call again at the moment. Same as yielding one frame. Logic for calling again is not fully implemented so it will crash at the moment.")]
        CallAgain, // Yield but then try to execute this skill again.
        YieldFrame, // This skill is not yet done.
        Done, // Skill itself is done. Continue to next skill if any.
        Terminate, // Cleanup everything. Skill is done forcefully.
        AtEnd // Wait until final cleanup. For skill that's not going to trigger cleanup during normal update because its not the last skill.
    }

    /// <summary>
    /// Called while this skill is the group's current one. Done moves the group to the next skill,
    /// Terminate ends the rest of the group, and other results keep this skill current for a later
    /// frame.
    /// </summary>
    public abstract UPDATE_STATUS DoExecution(SkillGroupActivation groupActivation, byte skillIndex);
    [EnumMask] public ExecutionModeType executionMode;
    [HideInSkillWindow] public SKILLTYPE skillType;

    [Serializable] public struct ConditionalCheck
    {
        public CompareFunction compareFunction;
        public byte maxDepth;
        [Tooltip("Value which the caller is checked against for true/false to activate this skill.")] public int value;

        public bool Check(SkillGroupActivation groupActivation, byte skillIndex)
        {
            // Never and Always return before the walk, so maxDepth does not affect them.
            if (compareFunction == CompareFunction.Never) return false;
            if (compareFunction == CompareFunction.Always) return true;

            // 1 - start counting from this group activation instead of one from caller
            var parentActivation = groupActivation;

            // 2 - Go upward in activations until we find parent index and check if it is set to true or not
            for (int depth = 1; depth <= maxDepth; ++depth)
            {
                // The walk stops at index 0, so it runs at most SkillIndex times even when
                // maxDepth is larger. A maxDepth of 0 skips the loop and fails the check.
                if (parentActivation.SkillIndex == 0)
                {
                    // We are on top already, all checks failed then....
                    break;
                }
                
                --parentActivation.SkillIndex;
                bool skillExecuted = parentActivation.CheckExecutedFlag(skillIndex);
                
                // We have to do single search here because there would be huge binary search at blocked skills...or it would be hard to figure out which are parents which are children.
                if (!skillExecuted)
                {
                    // We are blocked from above. All checks failed.
                    break;
                }
                
                switch (compareFunction)
                {
                    case CompareFunction.Equal:
                        // This break leaves only the switch, so the loop goes on to the next
                        // depth. The sbyte cast makes indices above 127 negative: 200 compares as
                        // -56.
                        if ((sbyte)skillIndex != value) break;
                        return true;
                    case CompareFunction.NotEqual:
                        if ((sbyte)skillIndex == value) break;
                        return true;
                    case CompareFunction.Greater:
                        if ((sbyte)skillIndex <= value) break;
                        return true;
                    case CompareFunction.GreaterEqual:
                        if ((sbyte)skillIndex < value) break;
                        return true;
                    case CompareFunction.Less:
                        if ((sbyte)skillIndex >= value) break;
                        return true;
                    case CompareFunction.LessEqual:
                        if ((sbyte)skillIndex > value) break;
                        return true;
                }
                // continue to look upward
            }
            return false;
        }
    }
    
    public virtual bool BlockExecution() => false;

    /// <summary>
    /// The default SkillData has every flag false, so the skill neither provides nor needs any
    /// data.
    /// </summary>
    public virtual SkillData SkillDataProvided() => default;
    public virtual SkillData SkillDataRequired() => default;
    
    /// <summary>
    /// Null means the skill keeps no per-skill activation object.
    /// </summary>
    public virtual SkillActivationBase CreateActivation(SkillGroupActivation skillGroupActivation, byte skillIndex) => null;

    /// <summary>
    /// A new activation of type T, placed at skillIndex of the group activation.
    /// </summary>
    protected T FromPoolAndPlot<T>(SkillGroupActivation skillGroupActivation, byte skillIndex) where T : SkillActivationBase, new()
    {
        T activation = new T { skillGroupActivation = skillGroupActivation, skillIndex = skillIndex };
        skillGroupActivation.skillExecutionDatas[skillIndex].skillActivation = activation;
        return activation;
    }

    // Called when final skill index is processed and at Update death is detected in SkillExecuter.ProcessAll.
    // So this will execute at the same time as SkillGroupActivation Dispose method is triggered.
    public virtual void SkillExecutionEnded(SkillGroupActivationBase groupActivation, byte skillIndex) {}
}

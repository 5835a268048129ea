using System;
using System.Collections;
using System.Collections.Generic;
using Prirarix.Base;
using UnityEngine;
using UnityEngine.UI;

namespace Prirarix.Skills;

public sealed class ItemAssetActivations
{
    public enum ExecutionStatusType
    {
        None = 0,
        SkillsOngoing = 1 << 0,
        InSkillChain = 1 << 1, // Did not reach unchained skill yet. Everything will be executed regardless of execution mode checks. Examples: used for flow control.
        SkillChainBlockingUntilAllActivated = 1 << 2, // Flow control until all skills in the skill chain has at least started execution.
        SkillChainOngoing = 1 << 3 // This is reached after all skills in skill chain has started execution. And set by execution mode checks not by activation.

    }
    
    public ItemAsset itemAsset;
    public SkillExecuter skillExecuter;
    public List<SkillGroupActivation> skillGroupActivations;
    public SkillData skillDataProvided;
    public SkillActivationBase sharedSkillData;
    public BitArray skillsEnabled;
    public BaseSkill.UPDATE_STATUS status;
    
    public bool IsDone => status == BaseSkill.UPDATE_STATUS.Done;
    
    public void EnableSkill(SKILLTYPE skillType)
    {
        int x = 0;
        
        for (var i = 0; i < itemAsset.SkillGroups.Count; i++)
        {
            var skills = itemAsset.SkillGroups[i].Skills;
            for (var n = 0; n < skills.Count; n++)
            {
                var skill = skills[n];
                if (skill.skillType == skillType)
                {
                    skillsEnabled[x] = true;
                    return;
                }
                x += 1;
            }
        }
    }
    
    // Called when starting to execute skills in skill group. Not called by skill execution itself.
    public SkillGroupActivation AddSkillGroupExecution(byte skillGroupIndex, ushort callerId = default, SkillGroupActivation groupActivation = default)
    {
        if (groupActivation == null)
        {
            int poolCount = skillGroupActivations.Count;
            for (var n = 0; n < poolCount; n++)
            {
                var activation = skillGroupActivations[n];
                
                if (activation.Active || activation.skillGroupIndex != skillGroupIndex) continue;
                
                var finalSkill = activation.skills[^1];
                if (finalSkill.executionMode == BaseSkill.ExecutionModeType.BlockExecution && activation.SkillIndex != activation.skills.Count - 1)
                {
                    // Skipping execution because finalSkill will not return true yet.
                    goto new_activation;
                }
                
                // Uninitialized or completely done.
                activation.index[0] = callerId;
                activation.Activate();
                return activation;
            }
            
            // Create new in-case all pool members is at busy state at the moment.
            new_activation:
            SkillGroupActivation newActivation = new(this, callerId) { groupIndex = skillGroupIndex };
            skillGroupActivations.Add(newActivation);
            newActivation.Activate();
            return newActivation;
        }
        
        {
            var activation = groupActivation.next;

            if (activation != null)
            {
                activation.Deactivate();
            }
            else
            {
                activation = new SkillGroupActivation(this, callerId);
            }
                
            activation.Activate();
            return activation;
        }
    }

    /// <returns>Status of next since we already entered the Skill Group and will continue to next because this one is done each frame until the Skill Group is (at minimum) block(ing) execution or all skills are done.</returns>
    public BaseSkill.UPDATE_STATUS Process(SkillGroupActivation groupActivation)
    {
        var status = ActivateNextSkillInGroup(groupActivation, ref groupActivation.executionStatus, ref groupActivation.SkillIndex, out BaseSkill.UPDATE_STATUS rawStatus);

        if (status == BaseSkill.UPDATE_STATUS.Done)
        {
            // We are at end of group executions now.
            groupActivation.Deactivate();
            groupActivation.SkillIndex = byte.MaxValue; // Past this index nothing can execute.
            groupActivation.sourceActivation = default;
            if (!groupActivation.Active)
            {
                groupActivation.blocked = 0;
                groupActivation.executed = 0;
            }
        }
        
        return rawStatus;
    }
    
    /// <summary>
    /// Activate the next skill in the group.
    /// Only returns yield when on first skill or did execute another skill.
    /// </summary>
    /// <param name="groupActivation"></param>
    /// <param name="refSkillIndex">Will not be incremented if skill is not executable because execution mode check</param>
    /// <returns>YieldFrame when the group waits for the next frame, Done when the group is finished.</returns>
    public BaseSkill.UPDATE_STATUS ActivateNextSkillInGroup(SkillGroupActivation groupActivation, ref ExecutionStatusType executionStatus, ref byte refSkillIndex, out BaseSkill.UPDATE_STATUS rawStatus)
    {
        rawStatus = BaseSkill.UPDATE_STATUS.Done;
        
        List<BaseSkill> skills = groupActivation.skills;
        int skillCount = skills.Count;

        if (refSkillIndex >= skillCount)
        {
            // Done. Safeguard against unknown state that makes the skill index go beyond skill count.
            return BaseSkill.UPDATE_STATUS.Done;
        }

        int currentIndex = refSkillIndex;
        var skill = skills[currentIndex];
        
        // ATTENTION: We have check for current executing skill's execution mode, Then we also have to check for the range skills execution mode too.
        
        switch (executionStatus)
        {
            case ExecutionStatusType.None:
            case ExecutionStatusType.SkillsOngoing:
            case ExecutionStatusType.InSkillChain: // Is going to stay like this unless skill activation resets index back to [0] when the skill wants it.
                executionStatus = ExecutionStatusType.None;
                // This skill is only checked when starting execution with SkillsOngoing or SkillExecutionStatusType.InSkillChain.
                // None are currently blocking other skills until they finished their logic.
                // When the current skill is finished, the executionStatus is set to SkillExecutionStatusType.None so that checks are not done into the subsequent skills.
                // If the current is not finished, we return like below,
                // which then further updates and will later on finish the skill.
                // When finished, it will then go through the current and subsequent skill's execution mode checks again to continue onto execution.
                break;
            
            case ExecutionStatusType.SkillChainOngoing:
            case ExecutionStatusType.SkillChainBlockingUntilAllActivated:
                // First skill of skill chain always passes this gate because it is always set as BlockExecution.
                byte prevIndex = (byte) ((currentIndex > 0 && (uint)skill.executionMode > 0) ? currentIndex - 1 : currentIndex);
                if (groupActivation.IsSkillDoneAtLeastOnce(prevIndex))
                {
                    if (executionStatus == ExecutionStatusType.SkillChainOngoing) ++refSkillIndex;
                    executionStatus = ExecutionStatusType.None;
                }
                break;
            
            default:
#if UNITY_EDITOR
                throw new Exception("Developer Error: Invalid execution status type requested.");
#else
                break;
#endif
        }

        if (skill is not CopyActivationPositionSkill && skill is not CreateInstanceSkill)
        {
            groupActivation.sourceActivation.activations[currentIndex]?.Dispose();
        }

        BaseSkill.UPDATE_STATUS status;

        // BlockUntilAllChainedActivated blocks execution of following skills because they may block other skills from using this skillActivationTransform.
        if ((uint)skill.executionMode > 1)
        {
            switch (skill.executionMode)
            {
                case BaseSkill.ExecutionModeType.BlockUntilAllChainedActivated:
                    executionStatus = (ExecutionStatusType) ((int) executionStatus & (int) (BaseSkill.ExecutionModeType.BlockExecution | BaseSkill.ExecutionModeType.NextSkillChained) | (int) ExecutionStatusType.SkillChainBlockingUntilAllActivated);
                    break;
                case BaseSkill.ExecutionModeType.NextSkillChained:
                    executionStatus = (ExecutionStatusType) ((int) executionStatus | (int) BaseSkill.ExecutionModeType.NextSkillChained | (int) ExecutionStatusType.InSkillChain | (int) ExecutionStatusType.SkillsOngoing);
                    break;
                case BaseSkill.ExecutionModeType.BlockExecution: // The executing skill has executionMode set, we don't directly block execution of next skill in below check.
                {
                    int skillCount2 = skillCount - currentIndex;
                    
                    for (int n = 1; n < skillCount2; ++n)
                    {
                        var nextSkill = skills[currentIndex + n];
                        bool unchained = (nextSkill.executionMode & (BaseSkill.ExecutionModeType.NextSkillChained | BaseSkill.ExecutionModeType.BlockUntilAllChainedActivated)) == 0;

                        // If not in skill chain, the next skills won't ever execute because executionStatus stays SkillsOngoing always blocking execution at the next skill in group activation index position.
                        // But if we remove SkillsOngoing, the children skills following an indexed skill don't get executed...basically child skills become standalone skills if we remove SkillsOngoing flag at this point in code.
                        executionStatus = (ExecutionStatusType) ((int)executionStatus & (int)~ExecutionStatusType.SkillsOngoing | (int)ExecutionStatusType.InSkillChain); // This allows the skill executions already blocking from continuing.
                        if (unchained)
                        {
                            if (!groupActivation.IsSkillDoneAtLeastOnce((byte) (currentIndex + n)))
                                executionStatus = (ExecutionStatusType) ((int)executionStatus | (int)ExecutionStatusType.SkillChainOngoing); // This blocks execution and also allows the previous original group activation to start executing.
                        
                            goto continue_execution;
                        }
                    }
                    
                    executionStatus = (ExecutionStatusType) ((int)executionStatus | (int)ExecutionStatusType.SkillChainOngoing); // This blocks execution and also allows the previous original group activation to start executing.
                    
                    break;
                }
            }
        
            // The skill itself runs here, once its execution mode has set the status.
            status = skill.DoExecution(groupActivation, (byte)currentIndex);
            goto exit;
        }

        if ((uint)skill.executionMode < 1)
        {
            // Don't start skill if it is an old skill which lost the race when a new skill was supposed to happen but was discarded.
            if ((groupActivation.executed & 1 << currentIndex) == 0)
            {
                if (!groupActivation.CheckSkillExecutableSourceChecks(currentIndex)) goto skip_exec;
                status = skill.DoExecution(groupActivation, (byte)currentIndex);
                goto exit;
            }
        }
        else
        {
            switch (executionStatus)
            {
                case ExecutionStatusType.None:
                    // Don't start skill if it is an old skill which lost the race when a new skill was supposed to happen but was discarded.
                    if ((groupActivation.executed & 1 << currentIndex) == 0)
                    {
                        if (!groupActivation.CheckSkillExecutableSourceChecks(currentIndex)) goto skip_exec;
                        status = skill.DoExecution(groupActivation, (byte)currentIndex);
                        goto exit;
                    }
                    break;
                case ExecutionStatusType.SkillsOngoing:
                    if (groupActivation.IsSkillBlocked(currentIndex)) goto yielding;
                    break;
                case ExecutionStatusType.InSkillChain:
                    break;
                case ExecutionStatusType.SkillChainBlockingUntilAllActivated:
                    goto yielding;
                case ExecutionStatusType.SkillChainOngoing:
                    if (groupActivation.IsSkillBlocked(currentIndex)) goto yielding;
                    break;
            }
            
            switch (skill.executionMode)
            {
                case BaseSkill.ExecutionModeType.BlockExecution:
                    if (!groupActivation.CheckSkillExecutableSourceChecks(currentIndex)) goto skip_exec;
                    status = skill.DoExecution(groupActivation, (byte)currentIndex);
                    goto exit;
                case BaseSkill.ExecutionModeType.NoSkillActivation:
                    if (!groupActivation.CheckSkillExecutableSourceChecks(currentIndex)) goto skip_exec;
                    status = skill.DoExecution(groupActivation, (byte)currentIndex);
                    goto exit;
                default:
                    status = skill.DoExecution(groupActivation, (byte)currentIndex);
                    goto exit;
            }
        }
        
        skip_exec:
        status = BaseSkill.UPDATE_STATUS.Done;
        
        exit:
        rawStatus = status;
        switch (status)
        {
            case BaseSkill.UPDATE_STATUS.CallAgain:
                return BaseSkill.UPDATE_STATUS.CallAgain;
            
            // Skill done, normal to activate next.
            case BaseSkill.UPDATE_STATUS.Done:
                executionStatus = ExecutionStatusType.None;
                groupActivation.executed |= 1u << currentIndex; // Marking this has executed at least once.
                goto continue_execution;
            case BaseSkill.UPDATE_STATUS.Terminate:
                executionStatus = ExecutionStatusType.None;
                groupActivation.executed |= 1u << currentIndex; // Marking this has executed at least once.
                goto early_end;
            case BaseSkill.UPDATE_STATUS.AtEnd:
            case BaseSkill.UPDATE_STATUS.YieldFrame when skill.CheckExecutionMode(BaseSkill.ExecutionModeType.BlockExecution):
                return BaseSkill.UPDATE_STATUS.CallAgain;
            default: // Skill should block it's own execution dependant on this skill. This is to allow SkillChain execution mode to work. Existing when multiple skills have started execution as channeled execution.
                executionStatus = ExecutionStatusType.SkillsOngoing;
            
                // NOTE: Terminate deactivation not done anymore since we expect execution mode to be set correctly when needed. And auto filling it still can cause inconsistencies.
                goto yielding;
        }

        yielding: return BaseSkill.UPDATE_STATUS.YieldFrame;
        
        early_end:
        // Special return to end the whole group execution by declaring it as done in whatever index we are in.
        refSkillIndex = (byte) skills.Count;
        EarlyEndGroupActivation(groupActivation, (byte) currentIndex, skills);
        return BaseSkill.UPDATE_STATUS.Done;
        
        continue_execution:
        ++refSkillIndex; // Increment execution index
        goto yielding; // do once immediately (execution mode checks into the next skill will happen on next frame)
    }

    private void EarlyEndGroupActivation(SkillGroupActivationBase groupActivation, byte currentIndex, List<BaseSkill> skills)
    {
        // Skip to end
        for (var n = currentIndex; n < skills.Count; ++n)
        {
            skills[n].SkillExecutionEnded(groupActivation, n);
        }
    }

    public static string GetDebugString(SkillGroupActivationBase groupActivation, byte skillIndex)
    {
        var skills = groupActivation.skillGroup.itemAsset.SkillGroups[groupActivation.skillGroup.skillGroupIndex].Skills;
        return $"SkillType|{skills[skillIndex].skillType.ToString()} GroupIndex|{groupActivation.skillGroup.skillGroupIndex} SkillIndex|{skillIndex}";
    }
    
    public static string GetDebugString(SkillGroupActivationBase groupActivation)
    {
        var skills = groupActivation.skillGroup.itemAsset.SkillGroups[groupActivation.skillGroup.skillGroupIndex].Skills;
        return $"SkillType|{skills[groupActivation.currentSkillIndex].skillType.ToString()} GroupIndex|{groupActivation.skillGroup.skillGroupIndex} SkillIndex|{groupActivation.currentSkillIndex}";
    }
}

/*
 * When its conditional check passes, ends a target skill of the same group, either by force with
 * cleanup or by clearing its blocked bit; it always finishes in one step.
 */
using Prirarix.Base;
using UnityEngine;

namespace Prirarix.Skills;

[SkillMeta(SkillName = "End Skill Execution", SkillGroup = SKILLGROUP.Misc, SkillType = SKILLTYPE.EndSkillExecution)]
[CreateAssetMenu(menuName = "Skill Mod/End Skill Execution", fileName = "EndSkillExecution")]
public sealed class EndSkillExecutionSkill : BaseSkill
{
    public short targetSkillIndex;
    public byte alsoCleanup;
    public byte indexIsRelative;
    public ConditionalCheck conditionalCheck;

    public override UPDATE_STATUS DoExecution(SkillGroupActivation groupActivation, byte skillIndex)
    {
        // indexIsRelative 1 with skillIndex 4 and targetSkillIndex -1 gives 3; with 0 the target
        // is absolute, and the byte cast wraps negatives, so 0 + -1 gives 255.
        byte targetIndex = (byte) (skillIndex * indexIsRelative + targetSkillIndex);

        // Skipped due to conditional check
        if (!conditionalCheck.Check(groupActivation, targetIndex)) return UPDATE_STATUS.Done;
        
        if (alsoCleanup > 0)
        {
            groupActivation.ForceEndSkill(targetIndex);
        }
        else
        {
            groupActivation.blocked &= ~(byte)(1 << targetIndex);
        }
        
        return UPDATE_STATUS.Done;
    }
}

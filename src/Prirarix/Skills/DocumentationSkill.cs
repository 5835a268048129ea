/*
 * Holds free multiline text shown in the inspector; execution reports Done at once, so within a
 * group it only advances to the next skill.
 */
using Prirarix.Base;
using UnityEngine;
using UnityEngine.UI;

namespace Prirarix.Skills;

[SkillMeta(SkillName = "Documentation", SkillGroup = SKILLGROUP.Misc, SkillType = SKILLTYPE.DocumentationSkill)]
[CreateAssetMenu(menuName = "Skill Mod/Documentation", fileName = "Documentation")]
public sealed class DocumentationSkill : BaseSkill
{
    [Multiline] public string text;
    
    public override UPDATE_STATUS DoExecution(SkillGroupActivation groupActivation, byte skillIndex) => UPDATE_STATUS.Done;
}

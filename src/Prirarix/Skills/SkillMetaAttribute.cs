/*
 * Class attribute giving a skill class its display name, group, type and PostProcess flag; the int
 * constructor stores the number as text, so 7 becomes "7".
 */
using System;
using Prirarix.Base;
using UnityEngine;
namespace Prirarix.Skills;

[AttributeUsage(AttributeTargets.Class)]
public class SkillMetaAttribute : Attribute
{
    public string SkillName { get; set; }
    public SKILLGROUP SkillGroup { get; set; }
    public SKILLTYPE SkillType { get; set; }
    public bool PostProcess { get; set; }

    public SkillMetaAttribute() { }

    public SkillMetaAttribute(string skillName)
    {
        SkillName = skillName;
    }

    public SkillMetaAttribute(int skillId) : this(skillId.ToString()) { }
}

using System;

namespace Prirarix.Skills
{
    /// <summary>
    /// Keeps a skill field out of the skill editor window.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class HideInSkillWindowAttribute : Attribute
    {
    }
}

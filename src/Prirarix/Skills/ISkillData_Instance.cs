using UnityEngine;

namespace Prirarix.Skills
{
    /// <summary>
    /// Skill data holding the instance a skill created or acts on.
    /// </summary>
    public interface ISkillData_Instance
    {
        Transform Instance { get; set; }
    }
}

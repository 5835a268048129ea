using UnityEngine;

namespace Prirarix.Skills
{
    /// <summary>
    /// Skill data holding where and facing which way a skill was activated.
    /// </summary>
    public interface ISkillData_ActivationPosition
    {
        Vector3 activationPos { get; set; }
        Vector3 activationForward { get; set; }
    }
}

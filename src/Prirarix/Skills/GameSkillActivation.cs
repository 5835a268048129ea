namespace Prirarix.Skills
{
    /// <summary>
    /// Activation of a GameSkill within its group.
    /// </summary>
    public class GameSkillActivation : SkillActivationBase
    {
    }
}

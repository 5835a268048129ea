/*
 * Byte-sized skill categories; COUNT equals the number of entries before it.
 */
namespace Prirarix.Base
{
    public enum SKILLGROUP : byte
    {
        None,
        Timing,
        Automation,
        FlowControl,
        Gameplay,
        Instance,
        SkillData,
        Stats,
        Visuals,
        Misc,
        COUNT,
    }
}

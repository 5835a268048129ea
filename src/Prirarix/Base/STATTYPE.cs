/*
 * Byte-backed stat kinds such as damage, health and speed; COUNT is 9.
 */
namespace Prirarix.Base
{
    public enum STATTYPE : byte
    {
        None,
        Damage,
        Defence,
        Health,
        SkillActivationCount,
        Speed,
        SodaRequirement,
        Duration,
        Knockback,
        COUNT
    }
}

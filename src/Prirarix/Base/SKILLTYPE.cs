/*
 * Byte-backed skill kinds numbered by declaration order from None at zero; MAX is 12, the count of
 * kinds before it.
 */
namespace Prirarix.Base
{
    public enum SKILLTYPE : byte
    {
        None,
        DoubleCoins,
        Magnet,
        FirstPerson,
        SuperHero,
        Pogostick,
        SuperPowers,
        AlwaysActive,
        DocumentationSkill,
        CopyActivationTransform,
        InstanceInit,
        EndSkillExecution,
        MAX,
    }
}

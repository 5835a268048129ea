/*
 * Two kinds of mission target, as int values: IncrementalTargets is 0 and SpecificTarget is 1.
 */
namespace Enums
{
    [Il2CppDummyDll.Token(Token = "0x20003A9")]
    public enum MissionTargetType : int
    {
        [Il2CppDummyDll.Token(Token = "0x4002230")]
        IncrementalTargets,
        [Il2CppDummyDll.Token(Token = "0x4002231")]
        SpecificTarget
    }
}

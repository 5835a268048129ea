/*
 * Two ways of starting a level, stored in one byte, with RotateCameraAndRunToTargetSite as the
 * zero default.
 */
namespace Enums
{
    [Il2CppDummyDll.Token(Token = "0x20003AA")]
    public enum LevelStartType : byte
    {
        [Il2CppDummyDll.Token(Token = "0x4002233")]
        RotateCameraAndRunToTargetSite = 0,
        [Il2CppDummyDll.Token(Token = "0x4002234")]
        TeleportToTargetSite = 1
    }
}

/*
 * Groups a power-up can spawn from, as 16-bit values numbered implicitly. None is 0, the nine
 * groups from Default to TrickyJumpSuperPowersCollectable take 1 to 9, and COUNT is 10, so an
 * array sized by COUNT has one slot per member including None.
 */
namespace Enums
{
    [Il2CppDummyDll.Token(Token = "0x20003B8")]
    public enum POWERUPSPAWNGROUP : short
    {
        [Il2CppDummyDll.Token(Token = "0x40022A9")]
        None,
        [Il2CppDummyDll.Token(Token = "0x40022AA")]
        Default,
        [Il2CppDummyDll.Token(Token = "0x40022AB")]
        MissionCollectable,
        [Il2CppDummyDll.Token(Token = "0x40022AC")]
        HealthCollectable,
        [Il2CppDummyDll.Token(Token = "0x40022AD")]
        TrickyJumpHealthCollectable,
        [Il2CppDummyDll.Token(Token = "0x40022AE")]
        CannonCollectable,
        [Il2CppDummyDll.Token(Token = "0x40022AF")]
        GuaranteedHealthCollectable,
        [Il2CppDummyDll.Token(Token = "0x40022B0")]
        GuaranteedMissionCollectable,
        [Il2CppDummyDll.Token(Token = "0x40022B1")]
        SuperPowersCollectable,
        [Il2CppDummyDll.Token(Token = "0x40022B2")]
        TrickyJumpSuperPowersCollectable,
        [Il2CppDummyDll.Token(Token = "0x40022B3")]
        COUNT
    }
}

/*
 * Kinds of notification in one byte, with None at 0 and the twelve real kinds at 1 to 12.
 */
namespace Enums
{
    [Il2CppDummyDll.Token(Token = "0x20003BC")]
    public enum NotificationType : byte
    {
        [Il2CppDummyDll.Token(Token = "0x40022D5")]
        None,
        [Il2CppDummyDll.Token(Token = "0x40022D6")]
        DailyGeneric,
        [Il2CppDummyDll.Token(Token = "0x40022D7")]
        EnergyFull,
        [Il2CppDummyDll.Token(Token = "0x40022D8")]
        ChestUnlocked,
        [Il2CppDummyDll.Token(Token = "0x40022D9")]
        HeroicCapeUnlock,
        [Il2CppDummyDll.Token(Token = "0x40022DA")]
        MysteryChest,
        [Il2CppDummyDll.Token(Token = "0x40022DB")]
        DailyMissionsUnDone,
        [Il2CppDummyDll.Token(Token = "0x40022DC")]
        RobokidUnlocked,
        [Il2CppDummyDll.Token(Token = "0x40022DD")]
        HourLeftForLeaderboard,
        [Il2CppDummyDll.Token(Token = "0x40022DE")]
        LeaderboardReward,
        [Il2CppDummyDll.Token(Token = "0x40022DF")]
        WheelOfFortune,
        [Il2CppDummyDll.Token(Token = "0x40022E0")]
        FreeShopItem,
        [Il2CppDummyDll.Token(Token = "0x40022E1")]
        LoginCalendar,
        /// <summary>
        /// COUNT is 13, one past LoginCalendar, so it counts None along with the twelve kinds. An
        /// array indexed by this enum and sized by COUNT has a slot for every member, None
        /// included. Any new kind belongs before COUNT.
        /// </summary>
        [Il2CppDummyDll.Token(Token = "0x40022E2")]
        COUNT
    }
}

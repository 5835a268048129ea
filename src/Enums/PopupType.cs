/*
 * Kinds of popup in one byte, numbered implicitly from None at 0 through OutOfTokens at 17.
 * Because each value follows the one before it, inserting a popup in the middle renumbers all
 * later members. Adding one just before COUNT leaves existing values unchanged.
 */
namespace Enums
{
    [Il2CppDummyDll.Token(Token = "0x2000385")]
    public enum PopupType : byte
    {
        [Il2CppDummyDll.Token(Token = "0x4001EEB")]
        None,
        [Il2CppDummyDll.Token(Token = "0x4001EEC")]
        OutOfEnergy,
        [Il2CppDummyDll.Token(Token = "0x4001EED")]
        OutOfCoins,
        [Il2CppDummyDll.Token(Token = "0x4001EEE")]
        SiteUnlockInfo,
        [Il2CppDummyDll.Token(Token = "0x4001EEF")]
        GeneralUnlockInfo,
        [Il2CppDummyDll.Token(Token = "0x4001EF0")]
        ChestTeaseInfo,
        [Il2CppDummyDll.Token(Token = "0x4001EF1")]
        CharacterUnlockInfo,
        [Il2CppDummyDll.Token(Token = "0x4001EF2")]
        RewardInfo,
        [Il2CppDummyDll.Token(Token = "0x4001EF3")]
        ClaimReward,
        [Il2CppDummyDll.Token(Token = "0x4001EF4")]
        SaveBonus,
        [Il2CppDummyDll.Token(Token = "0x4001EF5")]
        UpdateAvailable,
        [Il2CppDummyDll.Token(Token = "0x4001EF6")]
        ClaimRewardLocation,
        [Il2CppDummyDll.Token(Token = "0x4001EF7")]
        OutOfEnergy_NoFreeRun,
        [Il2CppDummyDll.Token(Token = "0x4001EF8")]
        LanguageSelect,
        [Il2CppDummyDll.Token(Token = "0x4001EF9")]
        IAPOffline,
        [Il2CppDummyDll.Token(Token = "0x4001EFA")]
        HappyBDay,
        [Il2CppDummyDll.Token(Token = "0x4001EFB")]
        MultiplayerIntro,
        [Il2CppDummyDll.Token(Token = "0x4001EFC")]
        OutOfTokens,
        /// <summary>
        /// COUNT is 18, one past OutOfTokens, so it equals the number of members before it, None
        /// included, and can size an array indexed by PopupType.
        /// </summary>
        [Il2CppDummyDll.Token(Token = "0x4001EFD")]
        COUNT
    }
}

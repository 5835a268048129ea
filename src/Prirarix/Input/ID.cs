/*
 * Gives every button, UI text, event and effect identifier a fixed int value in one enum, so a
 * single ID value can name what was pressed or raised. Each value is written out in hex instead of
 * being numbered automatically, so a member keeps its number when others are added, reordered or
 * skipped. Numbering starts at None = 0 and mostly rises one step at a time up to LAST = 0x9F,
 * with gaps at 0x3E–0x40 and at 0x43. The kind of each entry shows only in its name prefix,
 * because the value ranges are not split by kind.
 */
using System;
using UnityEngine;

namespace Prirarix.Input;

/// <summary>
/// Fields of this type are serialized as their int value, not their name, so changing a member's
/// number changes what saved data and serialized assets resolve to. Give a new member an unused
/// value instead of renumbering. Two members with the same number would be aliases that equality
/// and ToString cannot tell apart.
/// </summary>
[Serializable]
[Il2CppDummyDll.TokenAttribute(Token = "0x200044B")]
public enum ID : int
{
	/// <summary>
	/// Zero is what default(ID) and any unassigned ID field hold, so an ID that was never set reads
	/// as None rather than as a real button.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A0A")]
	None = 0x0,
	/// <summary>
	/// Button_ members start here at 0x1, but the kinds interleave after this point. For example,
	/// UIText_Locked at 0x14 and Event_EndLevel at 0x16 sit between Button_ members, so buttons
	/// cannot be picked out by value range and must be named.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A0B")]
	Button_Menu = 0x1,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A0C")]
	Button_StartGame = 0x2,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A0D")]
	ButtonClose_UICanvas = 0x3,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A0E")]
	Button_Pause = 0x4,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A0F")]
	Button_Continue = 0x5,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A10")]
	Button_Settings = 0x6,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A11")]
	Button_QuitGame = 0x7,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A12")]
	Button_Debug = 0x8,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A13")]
	Button_WatchAd = 0x9,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A14")]
	Button_OpenUiCanvas_Home = 0xA,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A15")]
	Button_ShareImageNative = 0xB,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A16")]
	Button_FBShareImage = 0xC,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A17")]
	Button_FBInviteFriends = 0xD,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A18")]
	Button_ShareText = 0xE,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A19")]
	Button_FBFriendlist = 0xF,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A1A")]
	Button_FBInvitableFriendList = 0x10,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A1B")]
	Button_FBSharelink = 0x11,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A1C")]
	Button_FBLogin = 0x12,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A1D")]
	Button_FBLogout = 0x13,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A1E")]
	UIText_Locked = 0x14,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A1F")]
	UIText_Unlocked = 0x15,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A20")]
	Event_EndLevel = 0x16,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A21")]
	Button_ToggleMusic = 0x17,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A22")]
	Button_ToggleEffects = 0x18,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A23")]
	Button_ClosePanel = 0x19,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A24")]
	Button_BackToMenu = 0x1A,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A25")]
	Event_OpenPanel = 0x1B,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A26")]
	Event_ChangeCameraMore = 0x1C,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A27")]
	Button_ContinueRun_AdButton = 0x1D,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A28")]
	Button_ContinueRun_Close = 0x1E,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A29")]
	Button_SelectMission = 0x1F,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A2A")]
	Button_MissionsMenu = 0x20,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A2B")]
	Button_ChangeSelectedRace = 0x21,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A2C")]
	Event_FixMissionAsset = 0x22,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A2D")]
	Event_MissionCompletePanelClicked = 0x23,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A2E")]
	Button_MissionPanelClose = 0x24,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A2F")]
	Button_MissionCompleted = 0x25,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A30")]
	Button_RunClicked = 0x26,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A31")]
	Event_SkipBriefingAppear = 0x27,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A32")]
	Event_ChangeStampCardVisibility = 0x28,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A33")]
	Event_MainMenuCharacterClicked = 0x29,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A34")]
	Event_CharacterMenuSelectClicked = 0x2A,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A35")]
	Button_UpgradePowerUp = 0x2B,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A36")]
	Button_CloseApplication = 0x2C,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A37")]
	Event_ClosePanel = 0x2D,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A38")]
	Button_TryToDoRepairs = 0x2E,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A39")]
	Button_Chests = 0x2F,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A3A")]
	Button_CloseJournal = 0x30,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A3B")]
	Button_FreeChest = 0x31,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A3C")]
	Button_BuyChest = 0x32,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A3D")]
	Button_OpenNowChest = 0x33,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A3E")]
	Button_UnlockCharacter_unused = 0x34,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A3F")]
	Button_CloseCharacterUpgrade = 0x35,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A40")]
	Button_SelectCharacter_unused = 0x36,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A41")]
	Button_ChangeJournalPage = 0x37,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A42")]
	Button_ShowPauseMenu = 0x38,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A43")]
	Button_ContinueRun = 0x39,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A44")]
	Button_TrophyWindowOpen = 0x3A,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A45")]
	Button_GameMode_Training = 0x3B,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A46")]
	Button_GameMode_Race = 0x3C,
	/// <summary>
	/// This member closes the first unbroken run at 0x3D. The next member is 0x41, so 0x3E, 0x3F
	/// and 0x40 name nothing. Casting one of those ints to ID still compiles and runs, and gives an
	/// unnamed value that Enum.IsDefined rejects and that ToString prints as a number.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A47")]
	Button_TrophyWindowClose = 0x3D,
	/// <summary>
	/// Event_Mission_Collectable_Tutorial at 0x41 and Event_Mission_Letter_Tutorial at 0x42 are the
	/// only members between the two gaps.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A48")]
	Event_Mission_Collectable_Tutorial = 0x41,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A49")]
	Event_Mission_Letter_Tutorial = 0x42,
	/// <summary>
	/// 0x43 is also skipped, between 0x42 above and this member at 0x44. From here the values run
	/// without further gaps up to LAST.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A4A")]
	Button_BuyResources = 0x44,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A4B")]
	Button_RateMeYes = 0x45,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A4C")]
	Button_RateMeNo = 0x46,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A4D")]
	Button_Popup_OK = 0x47,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A4E")]
	Button_Joural_MissionClicked = 0x48,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A4F")]
	Button_Journal_Show_MissionArea = 0x49,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A50")]
	Button_ClosePopupClicked = 0x4A,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A51")]
	Button_RestartRunClicked = 0x4B,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A52")]
	Button_RestartRunCloseClicked = 0x4C,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A53")]
	Button_SiteUnlockInfo = 0x4D,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A54")]
	Button_SelectAccessory = 0x4E,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A55")]
	Button_OpenChestPanel = 0x4F,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A56")]
	Event_ComicIntroPanelClicked = 0x50,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A57")]
	Button_ShowFreeMysteryChestPopup = 0x51,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A58")]
	Button_OpenFreeMysteryChest = 0x52,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A59")]
	Button_UnlockAccessory = 0x53,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A5A")]
	Button_AccessoryUnlockInfo = 0x54,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A5B")]
	Button_CancelDailyMission = 0x55,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A5C")]
	Button_Unlock_Cape = 0x56,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A5D")]
	Button_Journal_SelectMission = 0x57,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A5E")]
	Event_Mission_StuntTutorial = 0x58,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A5F")]
	Button_Menu_FreeRun = 0x59,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A60")]
	Button_Menu_Mission = 0x5A,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A61")]
	Button_UpgradeStunt_unused = 0x5B,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A62")]
	Button_CharacterUnlockInfo = 0x5C,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A63")]
	Button_CharacterSelect_CloseButton_unused = 0x5D,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A64")]
	Button_Character = 0x5E,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A65")]
	Button_ChangeCharacter_unused = 0x5F,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A66")]
	Button_ViewStunt_unused = 0x60,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A67")]
	Button_Panel_CloseButton_Clicked = 0x61,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A68")]
	Button_OpenRuntimeBonus_unused = 0x62,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A69")]
	Button_GetForOneRun_unused = 0x63,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A6A")]
	Button_PopupWatchAd = 0x64,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A6B")]
	Button_SpinWheelOfFortune = 0x65,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A6C")]
	Button_DoubleCoinsWithAd = 0x66,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A6D")]
	Button_DoubleEnergyWithAd = 0x67,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A6E")]
	Button_Shop_SpecialOfferClicked = 0x68,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A6F")]
	Button_Shop_FreeItemClicked = 0x69,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A70")]
	Button_Shop_ShopItemClicked = 0x6A,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A71")]
	Button_RestorePurchases = 0x6B,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A72")]
	Button_OfferBuyClicked = 0x6C,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A73")]
	Button_Back = 0x6D,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A74")]
	Button_ChangeLanguage = 0x6E,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A75")]
	Button_Tos = 0x6F,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A76")]
	Button_UserData = 0x70,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A77")]
	Button_AgeGate_Play = 0x71,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A78")]
	Button_AgeGate_Accept = 0x72,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A79")]
	Button_AgeGate_Deny = 0x73,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A7A")]
	Button_SelectLanguage = 0x74,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A7B")]
	Button_ToggleNotifications = 0x75,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A7C")]
	Button_MenuOffer = 0x76,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A7D")]
	Button_Offer_RestorePurchases = 0x77,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A7E")]
	Button_Offer_PrivacyPolicy = 0x78,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A7F")]
	Button_Offer_ToS = 0x79,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A80")]
	Button_GiveUp = 0x7A,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A81")]
	Button_Menu_Multiplayer = 0x7B,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A82")]
	Button_Restart_Multiplayer = 0x7C,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A83")]
	Button_MenuTutorial_Clicked = 0x7D,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A84")]
	Button_Multiply_MP_Coins = 0x7E,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A85")]
	Button_Skip_MP_RewardsAnims = 0x7F,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A86")]
	Button_Show_CharacterCustomizationGUI = 0x80,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A87")]
	Button_CharacterCustomizationSlotButton = 0x81,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A88")]
	Button_CloseCustomizationType = 0x82,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A89")]
	Button_ShowNicknameSelection = 0x83,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A8A")]
	Button_ChangeNickname = 0x84,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A8B")]
	Button_CharacterCustomizationChoiceButton = 0x85,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A8C")]
	Button_CharacterCustomizationUnlockButton = 0x86,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A8D")]
	Button_CharacterCustomizationNextSlotButton = 0x87,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A8E")]
	Button_ErrorMsgButton_Clicked = 0x88,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A8F")]
	Button_PowerUp_Use = 0x89,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A90")]
	Button_MultiplayerStartPrepared = 0x8A,
	/// <summary>
	/// Effect_FinisLine is the only member with the Effect_ prefix. Like the others, it is told
	/// apart from buttons and events by its name alone, not by its value 0x8B.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A91")]
	Effect_FinisLine = 0x8B,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A92")]
	Button_TestLevel = 0x8C,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A93")]
	Button_GoGameTestLevel = 0x8D,
	/// <summary>
	/// Enum.Parse and ToString work on the member names exactly as they are written here. Renaming
	/// a member therefore leaves stored int values intact, unlike renumbering, but breaks any
	/// lookup by the old name.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A94")]
	Button_Cheat_WinMission = 0x8E,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A95")]
	Button_Cheat_ClearAllMisison = 0x8F,
	/// <summary>
	/// From 0x90 through 0x9E the members switch to upper-case names and carry no TokenAttribute.
	/// Their values still continue one step after 0x8F, so as numbers they belong to the same
	/// sequence as the members above.
	/// </summary>
	UI_BLOCK_INPUT_SET = 0x90,
	OPEN_VILLAGE_POPUP = 0x91,
	CLOSE_VILLAGE_POPUP = 0x92,
	OPEN_VILLAGE_MENU = 0x93,
	UI_OPEN_CHARACTER_POPUP = 0x94,
	GATE_WINDOW_OPENED = 0x95,
	GATE_WINDOW_CLOSED = 0x96,
	UI_DROPDOWN_OPENED = 0x97,
	UI_DROPDOWN_CLOSED = 0x98,
	UI_DROPDOWN_OPEN_MEMORY = 0x99,
	DROP_DOWN_SCROLL_CANCEL = 0x9A,
	/// <summary>
	/// UI_OK, UI_CANCEL, UI_YES and UI_NO take the four consecutive values 0x9B to 0x9E, the
	/// highest values before LAST.
	/// </summary>
	UI_OK = 0x9B,
	UI_CANCEL = 0x9C,
	UI_YES = 0x9D,
	UI_NO = 0x9E,
	/// <summary>
	/// LAST is 0x9F, one above the highest other member. Because of the gaps at 0x3E–0x40 and 0x43,
	/// it is not the number of members, so a table indexed by ID and sized LAST also has slots for
	/// the missing values. For LAST to stay one above the rest, a new member takes 0x9F and LAST
	/// moves up to 0xA0.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002A96")]
	LAST = 0x9F
}

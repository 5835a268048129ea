#pragma warning disable CS0109, CS0626
using Il2CppDummyDll;
namespace Prirarix.Base
{
	// Namespace: Prirarix.Base
	[Token(Token = "0x2000501")]
	public enum AudioEffectClips
	{
		// Fields
		[Token(Token = "0x4002DDB")]
		None = 0,
		/// <summary>
		/// Values run from 0 to 111 with no gaps. None stays at 0 because that is the default value
		/// of any unset field of this type.
		/// </summary>
		[Token(Token = "0x4002DDC")]
		SFX_Like_Received = 1,
		[Token(Token = "0x4002DDD")]
		SFX_Low_Energy_Warning = 2,
		[Token(Token = "0x4002DDE")]
		SFX_Collect_Bottle = 3,
		[Token(Token = "0x4002DDF")]
		SFX_PowerUp_On = 4,
		[Token(Token = "0x4002DE0")]
		SFX_Collision_Major = 5,
		[Token(Token = "0x4002DE1")]
		SFX_PowerUp_Off = 6,
		[Token(Token = "0x4002DE2")]
		Character_Hit = 7,
		[Token(Token = "0x4002DE3")]
		Character_Jump = 8,
		[Token(Token = "0x4002DE4")]
		Character_Lane_Change = 9,
		[Token(Token = "0x4002DE5")]
		SFX_Collision_Minor = 10,
		[Token(Token = "0x4002DE6")]
		SFX_Om_Boost_Activated_01 = 11,
		[Token(Token = "0x4002DE7")]
		SFX_Om_Boost_Activated_02 = 12,
		[Token(Token = "0x4002DE8")]
		SFX_Om_Boost_Activated_03 = 13,
		[Token(Token = "0x4002DE9")]
		SFX_Om_Collision_01 = 14,
		/// <summary>
		/// The Om collision clips are not consecutive: _01 is 14, _02 is 15 and _03 is 19. Adding 2
		/// to SFX_Om_Collision_01 gives 16, which is SFX_Site_Unlocked, not SFX_Om_Collision_03.
		/// </summary>
		[Token(Token = "0x4002DEA")]
		SFX_Om_Collision_02 = 15,
		[Token(Token = "0x4002DEB")]
		SFX_Site_Unlocked = 16,
		[Token(Token = "0x4002DEC")]
		Character_Om_Nelle_Collide = 17,
		[Token(Token = "0x4002DED")]
		Special_Jump_OmNelle = 18,
		[Token(Token = "0x4002DEE")]
		SFX_Om_Collision_03 = 19,
		[Token(Token = "0x4002DEF")]
		SFX_Om_DJump_And_Trampoline_01 = 20,
		/// <summary>
		/// Click at 22 sits between _02 (21) and _03 (23) of the DJump_And_Trampoline group. An
		/// index offset from _01 therefore works for _02 but reaches Click instead of _03.
		/// </summary>
		[Token(Token = "0x4002DF0")]
		SFX_Om_DJump_And_Trampoline_02 = 21,
		[Token(Token = "0x4002DF1")]
		Click = 22,
		[Token(Token = "0x4002DF2")]
		SFX_Om_DJump_And_Trampoline_03 = 23,
		[Token(Token = "0x4002DF3")]
		SFX_Om_Fall_Mist = 24,
		[Token(Token = "0x4002DF4")]
		SFX_Popup_Open = 25,
		[Token(Token = "0x4002DF5")]
		SFX_Reward_Shown = 26,
		[Token(Token = "0x4002DF6")]
		SFX_Reward_Collected = 27,
		[Token(Token = "0x4002DF7")]
		SFX_Character_Teleport_In = 28,
		[Token(Token = "0x4002DF8")]
		SFX_Character_Teleport_Out = 29,
		[Token(Token = "0x4002DF9")]
		Character_Collect_General = 30,
		[Token(Token = "0x4002DFA")]
		Character_Fast_Landing_And_Slide = 31,
		[Token(Token = "0x4002DFB")]
		SFX_Om_Goal_01 = 32,
		[Token(Token = "0x4002DFC")]
		SFX_Om_Goal_02 = 33,
		[Token(Token = "0x4002DFD")]
		SFX_Om_Roto_Lift_Reaction = 34,
		[Token(Token = "0x4002DFE")]
		SFX_Out_Of_Energy = 35,
		[Token(Token = "0x4002DFF")]
		SFX_PowerUp_DoubleCoin = 36,
		/// <summary>
		/// The same name SFX_Roto_Loop is 5 in AudioEffectLoopingClips. Casting a value from one
		/// enum to the other by its number selects a different clip.
		/// </summary>
		[Token(Token = "0x4002E00")]
		SFX_Roto_Loop = 37,
		[Token(Token = "0x4002E01")]
		SFX_Unlocked = 38,
		[Token(Token = "0x4002E02")]
		SFX_Window_01 = 39,
		[Token(Token = "0x4002E03")]
		SFX_Window_02 = 40,
		[Token(Token = "0x4002E04")]
		SFX_Window_03 = 41,
		[Token(Token = "0x4002E05")]
		SFX_Window_04 = 42,
		[Token(Token = "0x4002E06")]
		SFX_Window_05 = 43,
		[Token(Token = "0x4002E07")]
		SFX_Base_Doors_Open = 44,
		[Token(Token = "0x4002E08")]
		SFX_Special_Jump_Cowgirl = 45,
		[Token(Token = "0x4002E09")]
		SFX_Special_Jump_Robokid = 46,
		[Token(Token = "0x4002E0A")]
		SFX_Special_Jump_Swordkid = 47,
		[Token(Token = "0x4002E0B")]
		SFX_Special_Jump_TechKid = 48,
		[Token(Token = "0x4002E0C")]
		SFX_Stunt_Jump_Launch = 49,
		[Token(Token = "0x4002E0D")]
		SFX_Stunt_Jump_Land = 50,
		[Token(Token = "0x4002E0E")]
		SFX_Stunt_Air = 51,
		[Token(Token = "0x4002E0F")]
		SFX_Mission_Completed = 52,
		[Token(Token = "0x4002E10")]
		SFX_Tongue_Raspberry = 53,
		[Token(Token = "0x4002E11")]
		SFX_Site_Drain_Cage = 54,
		[Token(Token = "0x4002E12")]
		SFX_Site_Factory_Press = 55,
		[Token(Token = "0x4002E13")]
		SFX_Site_Forest_Mushroom = 56,
		[Token(Token = "0x4002E14")]
		SFX_Trampoline_Super = 57,
		[Token(Token = "0x4002E15")]
		SFX_Multiplayer_Fail = 58,
		[Token(Token = "0x4002E16")]
		SFX_Fall_Splash = 59,
		[Token(Token = "0x4002E17")]
		SFX_Speed_Up = 60,
		[Token(Token = "0x4002E18")]
		SFX_PickUp_Candy = 61,
		/// <summary>
		/// SFX_PickUp_Candy01 through _05 are consecutive (62 to 66). SFX_PickUp_Candy01 plus n-1
		/// gives candy clip n for n from 1 to 5, and the unnumbered SFX_PickUp_Candy sits just
		/// below at 61.
		/// </summary>
		[Token(Token = "0x4002E19")]
		SFX_PickUp_Candy01 = 62,
		[Token(Token = "0x4002E1A")]
		SFX_PickUp_Candy02 = 63,
		[Token(Token = "0x4002E1B")]
		SFX_PickUp_Candy03 = 64,
		[Token(Token = "0x4002E1C")]
		SFX_PickUp_Candy04 = 65,
		[Token(Token = "0x4002E1D")]
		SFX_PickUp_Candy05 = 66,
		[Token(Token = "0x4002E1E")]
		ui_reward_coins = 67,
		[Token(Token = "0x4002E1F")]
		vo_skill_omnom = 68,
		[Token(Token = "0x4002E20")]
		sfx_resultfail = 69,
		[Token(Token = "0x4002E21")]
		sfx_victory = 70,
		[Token(Token = "0x4002E22")]
		sfx_punch01 = 71,
		[Token(Token = "0x4002E23")]
		SFX_Trampoline_Normal = 72,
		[Token(Token = "0x4002E24")]
		SFX_missile_pickup = 73,
		[Token(Token = "0x4002E25")]
		SFX_missile_fire = 74,
		[Token(Token = "0x4002E26")]
		SFX_boss_explode01 = 75,
		[Token(Token = "0x4002E27")]
		SFX_boss_explode02 = 76,
		[Token(Token = "0x4002E28")]
		SFX_boss_explode03 = 77,
		[Token(Token = "0x4002E29")]
		VO_Spider_angry_01 = 78,
		[Token(Token = "0x4002E2A")]
		VO_Spider_angry_02 = 79,
		[Token(Token = "0x4002E2B")]
		VO_Spider_angry_03 = 80,
		[Token(Token = "0x4002E2C")]
		SFX_boss_dropfirebomb = 81,
		[Token(Token = "0x4002E2D")]
		VO_Spider_laugh_01 = 82,
		[Token(Token = "0x4002E2E")]
		VO_Spider_laugh_02 = 83,
		[Token(Token = "0x4002E2F")]
		VO_Spider_laugh_03 = 84,
		[Token(Token = "0x4002E30")]
		SFX_boss_bombhit_01 = 85,
		[Token(Token = "0x4002E31")]
		SFX_boss_bombhit_02 = 86,
		[Token(Token = "0x4002E32")]
		SFX_boss_bombhit_03 = 87,
		[Token(Token = "0x4002E33")]
		VO_OmNom_scream_01 = 88,
		[Token(Token = "0x4002E34")]
		VO_OmNom_scream_02 = 89,
		[Token(Token = "0x4002E35")]
		VO_OmNom_scream_03 = 90,
		/// <summary>
		/// CollectCoin1 through CollectCoin16 are consecutive, so CollectCoin1 plus n-1 yields
		/// CollectCoinN for n from 1 to 16. For example, CollectCoin1 + 4 is 95, which is
		/// CollectCoin5.
		/// </summary>
		CollectCoin1 = 91,
		CollectCoin2 = 92,
		CollectCoin3 = 93,
		CollectCoin4 = 94,
		CollectCoin5 = 95,
		CollectCoin6 = 96,
		CollectCoin7 = 97,
		CollectCoin8 = 98,
		CollectCoin9 = 99,
		CollectCoin10 = 100,
		CollectCoin11 = 101,
		CollectCoin12 = 102,
		CollectCoin13 = 103,
		CollectCoin14 = 104,
		CollectCoin15 = 105,
		CollectCoin16 = 106,
		/// <summary>
		/// These music entries (107 to 111) belong to this clip enum and share no values with the
		/// BackgroundMusic enum.
		/// </summary>
		Music_MainMenu_01 = 107,
		Music_MainMenu_02 = 108,
		Music_InGame_01 = 109,
		Music_InGame_02 = 110,
		Music_InGame_03 = 111
	}
	// Namespace: Prirarix.Base
	[Token(Token = "0x2000502")]
	public enum AudioEffectLoopingClips
	{
		// Fields
		[Token(Token = "0x4002E37")]
		None = 0,
		/// <summary>
		/// Numbering starts over at 1 here, independent of AudioEffectClips, so 1 means
		/// SFX_Ambient_Wind in this enum and SFX_Like_Received in the other.
		/// </summary>
		[Token(Token = "0x4002E38")]
		SFX_Ambient_Wind = 1,
		[Token(Token = "0x4002E39")]
		SFX_Wheel_Spin = 2,
		[Token(Token = "0x4002E3A")]
		SFX_Stunt_Jump_Jet = 3,
		[Token(Token = "0x4002E3B")]
		SFX_Countdown = 4,
		[Token(Token = "0x4002E3C")]
		SFX_Roto_Loop = 5,
		[Token(Token = "0x4002E3D")]
		SFX_boss_appear = 6
	}
	// Namespace: Prirarix.Base
	[Token(Token = "0x20004FE")]
	public enum AutomationCheckType
	{
		// Fields
		[Token(Token = "0x4002DB2")]
		None = 0,
		[Token(Token = "0x4002DB3")]
		DatabaseOpen = 1,
		[Token(Token = "0x4002DB4")]
		InitSceneAndResload = 2,
		[Token(Token = "0x4002DB5")]
		ConnectedToServer = 3,
		[Token(Token = "0x4002DB6")]
		LoadingScreenDone = 4,
		/// <summary>
		/// The values jump from 4 to 10, so 5 through 9 have no member. Casting one of those
		/// numbers gives an unnamed value, and Enum.IsDefined returns false for it.
		/// </summary>
		[Token(Token = "0x4002DB7")]
		Currency1Amount = 10,
		[Token(Token = "0x4002DB8")]
		Unused11_Currency2Amount = 11,
		[Token(Token = "0x4002DB9")]
		PlayerDead = 12,
		[Token(Token = "0x4002DBA")]
		SetTimescale = 13,
		[Token(Token = "0x4002DBB")]
		SetRandomFramerate = 14,
		[Token(Token = "0x4002DBC")]
		SetSlowJobQueue = 15,
		[Token(Token = "0x4002DBD")]
		ModifyCurrentRace = 16,
		[Token(Token = "0x4002DBE")]
		PlayerStartedRunning = 17,
		[Token(Token = "0x4002DBF")]
		Unused18_ModifyCurrentEnergy = 18,
		[Token(Token = "0x4002DC0")]
		SkipMission = 19,
		[Token(Token = "0x4002DC1")]
		SetAgeGateValue = 20,
		[Token(Token = "0x4002DC2")]
		EnableAutopilot = 21,
		[Token(Token = "0x4002DC3")]
		PlayerReachedFinishLine = 22,
		[Token(Token = "0x4002DC4")]
		UnlimitedTickets = 23,
		/// <summary>
		/// MAX is 24, one past UnlimitedTickets at 23, while only 19 members lie below it. An array
		/// sized by MAX and indexed by value has 24 slots, and slots 5 to 9 match no check.
		/// </summary>
		[Token(Token = "0x4002DC5")]
		MAX = 24
	}
	// Namespace: Prirarix.Base
	[Token(Token = "0x2000500")]
	public enum BackgroundMusic
	{
		// Fields
		[Token(Token = "0x4002DD5")]
		None = 0,
		/// <summary>
		/// These values overlap numerically with the clip enums, so a plain integer means nothing
		/// until it is read as this type.
		/// </summary>
		[Token(Token = "0x4002DD6")]
		In_Game_Theme_1 = 1,
		[Token(Token = "0x4002DD7")]
		Menu = 2,
		[Token(Token = "0x4002DD8")]
		Win_Loop = 3,
		[Token(Token = "0x4002DD9")]
		BGM_boss = 4
	}
	// Namespace: Prirarix.Base
	[Token(Token = "0x20004E0")]
	public enum ClaimPromoCodeStatus
	{
		// Fields
		[Token(Token = "0x4002D1B")]
		NotFound = 0,
		/// <summary>
		/// NotFound is 0 and therefore the default, so a status that was never set reads as
		/// NotFound, not Ok.
		/// </summary>
		[Token(Token = "0x4002D1C")]
		Ok = 1,
		[Token(Token = "0x4002D1D")]
		NoClaimsLeft = 2,
		[Token(Token = "0x4002D1E")]
		Expired = 3,
		[Token(Token = "0x4002D1F")]
		RateLimited = 4,
		[Token(Token = "0x4002D20")]
		DatabaseError = 5,
		[Token(Token = "0x4002D21")]
		UserAlreadyClaimed = 6
	}
	// Namespace: Prirarix.Base
	[Token(Token = "0x20004E2")]
	public enum ClientConfigs
	{
		// Fields
		[Token(Token = "0x4002D33")]
		None = 0,
		[Token(Token = "0x4002D34")]
		Translations = 1,
		[Token(Token = "0x4002D35")]
		BossValues = 2,
		[Token(Token = "0x4002D36")]
		ServerSettingChanges = 3,
		[Token(Token = "0x4002D37")]
		IntValues = 4,
		[Token(Token = "0x4002D38")]
		DailyEvents = 5,
		[Token(Token = "0x4002D39")]
		SpecialEvents = 6,
		[Token(Token = "0x4002D3A")]
		GeneralConfigs = 7,
		/// <summary>
		/// MAX is 8, one past GeneralConfigs at 7. An array indexed by value needs 8 slots, and
		/// slot 0 belongs to None.
		/// </summary>
		[Token(Token = "0x4002D3B")]
		MAX = 8
	}
	// Namespace: Prirarix.Base
	[Token(Token = "0x200050D")]
	public enum GAMESTATE : byte
	{
		// Fields
		[Token(Token = "0x4002E63")]
		DatabaseLoad = 0,
		[Token(Token = "0x4002E64")]
		Init = 1,
		[Token(Token = "0x4002E65")]
		MainMenu = 2,
		[Token(Token = "0x4002E66")]
		LoadingScreen = 3,
		[Token(Token = "0x4002E67")]
		Game = 4,
		[Token(Token = "0x4002E68")]
		ModelPreview = 5,
		[Token(Token = "0x4002E69")]
		MissionArea = 6,
		[Token(Token = "0x4002E6A")]
		MenuWithoutHome = 7,
		[Token(Token = "0x4002E6B")]
		RestartMission = 8,
		/// <summary>
		/// None is 9 here instead of 0, so default(GAMESTATE) is DatabaseLoad. Because the base
		/// type is byte, the states hold values from 0 to 10, and any byte above 10 has no member.
		/// </summary>
		None = 9,
		/// <summary>
		/// RunEnding at 10 lies above None, so an ordering check such as state &lt; GAMESTATE.None
		/// counts every state except None and RunEnding.
		/// </summary>
		RunEnding = 10
	}
	// Namespace: Prirarix.Base
	[Token(Token = "0x20004E5")]
	public enum GDPRAdditionalData
	{
		// Fields
		[Token(Token = "0x4002D49")]
		Identity = 0,
		/// <summary>
		/// MAX is 1, one past Identity at 0, so a value-indexed array over this enum has exactly
		/// one slot.
		/// </summary>
		[Token(Token = "0x4002D4A")]
		MAX = 1
	}
	// Namespace: Prirarix.Base
	[Token(Token = "0x20004E6")]
	public enum GDPRRequestStatus
	{
		// Fields
		[Token(Token = "0x4002D4C")]
		None = 0,
		[Token(Token = "0x4002D4D")]
		DeleteDataOk = 1,
		/// <summary>
		/// The values group by request: 1 and 2 are DeleteData outcomes, 3 to 6 are ViewData
		/// outcomes, and 7 to 10 are general failures not tied to either request type.
		/// </summary>
		[Token(Token = "0x4002D4E")]
		DeleteDataError = 2,
		[Token(Token = "0x4002D4F")]
		ViewDataOk = 3,
		[Token(Token = "0x4002D50")]
		ViewDataError = 4,
		[Token(Token = "0x4002D51")]
		ViewDataError_InvalidEmail = 5,
		[Token(Token = "0x4002D52")]
		ViewDataAlreadyProcessing = 6,
		[Token(Token = "0x4002D53")]
		RateThrottled = 7,
		[Token(Token = "0x4002D54")]
		DatabaseConnectionError = 8,
		[Token(Token = "0x4002D55")]
		NoPermission = 9,
		[Token(Token = "0x4002D56")]
		BadInput = 10
	}
	// Namespace: Prirarix.Base
	[Token(Token = "0x20004E4")]
	public enum GDPRRequestTypes
	{
		// Fields
		[Token(Token = "0x4002D41")]
		None = 0,
		[Token(Token = "0x4002D42")]
		DeleteData = 1,
		[Token(Token = "0x4002D43")]
		ViewData = 2,
		/// <summary>
		/// The admin types (3 to 6) follow the two user-facing types DeleteData and ViewData (1 and
		/// 2), and None at 0 is the default for an unset request type.
		/// </summary>
		[Token(Token = "0x4002D44")]
		ViewDataAdmin = 3,
		[Token(Token = "0x4002D45")]
		ViewDataAdminForce = 4,
		[Token(Token = "0x4002D46")]
		ListRequestsAdmin = 5,
		[Token(Token = "0x4002D47")]
		UpdateRequestAdmin = 6
	}
}
#pragma warning restore CS0109, CS0626

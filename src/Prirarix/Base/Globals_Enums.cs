namespace Prirarix.Base
{
	/// <summary>
	/// Each member's value is its position, and the byte base allows at most 256 entries.
	/// Inserting, removing or reordering any entry renumbers everything after it, which is why the
	/// NotInUse entries keep their places.
	/// </summary>
	public enum GUIPANEL : byte
	{
		None,

		UiCanvas_Home,
		UiCanvas_GamePlay,
		UiCanvas_Settings,

		UiCanvas_GameOver,
		UiCanvas_Guides,
		UiCanvas_MiscPopup,

		UiCanvas_ContinueRun,

		NotInUse9,

		UiCanvas_PauseMenu,
		UiCanvas_QuitMenu,

		NotInUse2,
		NotInUse5,

		NotInUse6,

		UiCanvas_Tutorial,

		UiCanvas_RateMe,
		UiCanvas_Popup,

		NotInUse16,
		NotInUse14,
		NotInUse7,

		NotInUse18,
		NotInUse15,
		NotInUs8,

		NotInUse17,
		NotInUse10,
		NotInUse11,
		NotInUse12,

		UiCanvas_Shop,
		UICanvas_SpecialOffer,
		NotInUse13,
		NotUsed,

		UiCanvas_OfferView,
		UiCanvas_MultiplayerRewardScreen,
		UiCanvas_MultiplayerLobby,
		UiCanvas_MultiplayerPodiumScreen,

		UICanvas_MenuTutorial,

		UICanvas_TrophyReward,

		UiCanvas_TargetFollower,

		UICanvas_Mission,

		UICanvas_SaveMe,

		/// <summary>
		/// Equals the number of panels before it, currently 40, so it can size arrays indexed by
		/// panel.
		/// </summary>
		COUNT,
	}

	public enum GUIPANELUPDATEACTION : byte
	{
		None,   // Used by runtime

		Everything, // Will update everything.

		Currency,   // Updates active currency information on all items.
		OnlineStatus,   // Updates online status image.
		AdAvailibity,   // Will open ad buttons when ads are available.
		Notification,   // Will add a notification marker if notifications are avaliable
	}

	public enum GUIPanel_CloseAction : byte
	{
		Close,

		// Some panels do not want to be closed.
		// EX: Login screen happens at game start, and only once. It never has to activate. Turning it off
		// will allow us to back out of it if user clicks.

		DontClose,

		// Same as DontClose, but it will also disable the raycast on the panel's canvasgroup.
		// This allows the player to click through this panel
		DontCloseDisableRaycast,
	}

	[System.Flags]
	public enum GuiPanelFlags
	{
		// No flags
		None = 0,
		// Flags to ignore warnings for healthcheck
		HealthCheck_IgnoreBadPanelType = 1 << 0,
		/// <summary>
		/// Dummy below is 1073741824, the highest bit under the int sign bit.
		/// </summary>
		HealthCheck_IgnoreBadPath = 1 << 1,

		// Flags for runtime
		Dummy = 1 << 30,
	}

	/// <summary>
	/// Implicit members take their position as value, so adding one in the first block renumbers
	/// every implicit member after it.
	/// </summary>
	public enum GLOBALTYPE : short
	{
		None,

		// Iteration 1
		MainCharacter,
		Junction_Right,
		Junction_Left,
		Lane_Down,
		Lane_Up,

		Hole,

		// Iteration 2
		Lane_Right,
		Lane_Left,

		GameModeChanger,
		GameModeLoader,
		GameModeEnd,

		// Triggers
		StartingBlockTrigger,

		CameraLookUpTrigger,
		CameraReturnTrigger,

		WaitForSwipeUpTrigger,
		WaitForSwipeDownTrigger,
		WaitForSwipeLeftTrigger,
		WaitForSwipeRightTrigger,

		EndTrigger,

		TutorialDoneTriggerStage0,

		TutorialStartTriggerStage0,

		GloveTutorialTrigger,
		CollectableTutorialTrigger,

		AI_Jump_Trigger,
		AI_Slide_Trigger,
		AI_Left_Trigger,
		AI_Right_Trigger,

		WaitForHoldTrigger,

		StuntTrigger,

		StuntEndTrigger,

		CameraDownTrigger,
		Trigger_SiteChangeTeleport,

		SpeedUpTrigger,
		SlowDownTrigger,

		JumpTrigger,

		// Used by GlobalEditTimeDatabase
		Lane_Up_Junction_R,     // Lane_Up + Junction_R
		Lane_Up_Junction_L,     // Lane_Up + Junction_L
		Junction_R_Lane_Down,   // Junction_R + Lane_Down
		Junction_L_Lane_Down,   // Junction_L + Lane_Down

		RunLayerChanger,
		JumpTrigger2,

		/// <summary>
		/// Implicit values here end at 43 with Multiplayer_FinishLine. New implicit entries may go
		/// up to 98. One more would duplicate the explicit 99, and the compiler accepts duplicate
		/// enum values without error.
		/// </summary>
		LanePartMimic,

		// Multiplayer
		Multiplayer_FinishLine,

		// Powerup
		Skill_SuperPowers = 99,   
		Skill_DoubleCoins = 100,   
		Skill_Magnet = 101,   
		Skill_FirstPerson = 102,   
		Skill_SuperHero = 103,   
		Skill_Pogostick = 104,   
		Automation_EnterFreeRunAndGiveUp = 105,  

		// Water
		Water_Empty = 106,   
		Water_Straight = 107,    
		Water_InnerCorner = 108,    
		Water_OuterCorner = 109,    

		SpawningAreaMassStraight = 110,   
		SpawningAreaMassInnerCorner = 111,   
		SpawningAreaMassOuterCorner = 112,   
		/// <summary>
		/// Values 114 to 129 are unassigned before Currency_Customize.
		/// </summary>
		SpawningAreaMassEmpty = 113,   

		// Customize
		Currency_Customize = 130,   

		// Chests
		Chest_Good = 131,   
		Chest_Better = 132,   
		Chest_Best = 133,   
		Chest_Mystery = 134,   
		Reserved_Chest_2 = 135,   
		Reserved_Chest_3 = 136,   
		Reserved_Chest_4 = 137,   

		// Rewards
		Reward_DailyCoins = 138,   
		Reward_NoAds = 139,   
		Resource_Wood = 140,   
		Resource_Wire = 141,   
		Resource_Bricks = 142,   
		Resource_Metal = 143,   
		Resource_Electronics = 144,   

		// Game Progression
		Reward_IncreaseMaxEnergy = 145,   
		Reward_UnlockCharacter = 146,   
		Reward_UnlockAccessory = 147,   
		Reward_FreeRevive = 148,  
		Reward_UnlockAllCharacters = 149,

		// Currency Types
		Currency_Likes = 150,   
		Currency_Crystal = 151,   
		Currency_Energy = 152,   
		Currency_CharacterToken = 153,   
		Currency_PowerUpToken = 154,   
		Currency_EventToken = 155,   
		Currency_TokenDoubleCoins = 156,   
		Currency_TokenMagnet = 157,   
		Currency_TokenFirstPerson = 158,   
		Currency_TokenPogoStick = 159,   
		Reward_MissionBox = 160,   
		Reward_UnlockSite = 161,   
		Reward_UnlockPowerUp = 162,   

		// Customize
		CharacterObject_Antenna = 163,
		CharacterObject_ItemHighJumpLeft = 164,
		CharacterObject_HeadAccessory = 165,
		CharacterObject_BackpackBone = 166,
		CharacterObject_RightHand = 167,
		CharacterObject_ItemHighJumpRight = 168,
		CharacterObject_LeftHand = 169,
		CharacterObject_GasMaskParent = 170,
		CharacterObject_CapeParent = 171,
		CharacterObject_VehicleParent = 172,

		CharacterObject_SwordParent = 173,
		CharacterObject_GunParent = 174,

		ZiplineTrigger = 175,
		CharacterObject_ZiplineHanger = 176,

		Hedgeward_Punch = 177,
		Hedgeward_Police_Punch = 178,

		Boss_Flame = 179,

		/// <summary>
		/// This is 180, one past Boss_Flame. Because of the gaps it is not the member count, so a
		/// table indexed by value needs 180 slots.
		/// </summary>
		COUNT,
	}

	/// <summary>
	/// Bit 0 is unassigned, so Skill is 2 rather than 1.
	/// </summary>
	public enum GLOBALTYPE_FLAG
	{
		Nothing = 0,
		Skill = 1 << 1,   
		Water = 1 << 2,   
		Enemy = 1 << 3,   
		Object = 1 << 4,   
		Boss  = 1 << 5,
		Obstacle = 1 << 6,   
		Editing = 1 << 7,  
		/// <summary>
		/// At 256, this value no longer fits in a byte, which the int base allows.
		/// </summary>
		IgnoreSliceBuilder = 1 << 8,
	}

	[System.Serializable]
	public enum GlobalTypeGroup : byte
	{
		None,
		Characters,
		General,
		Levels,
		Menu,
		Objects,
		Ragdolls,
		Tools,
		Gadgets,
		LevelLayout,
		/// <summary>
		/// Equals the number of groups before it, 10.
		/// </summary>
		COUNT,
	}

	public enum IgnoreApplicationPauseReason
	{
		None,
		GooglePlayLogin,
		FacebookLogin,
		ShowAd,
		InAppBilling,
		Config,
		Misc
	}

	public enum ITEMACTION : byte
	{
		None,
		OnAttack,
		OnActivate,
		OnDamageTaken,
		OnDeath,
		OnUiPanelActivated,
	}


	public enum NOTIFICATION_TYPE : byte
	{
		NONE,
		EXCLAMATION_MARK,
		AVAILABLE_COUNT,
		POINT_TO_CLICK,
		POINT_ONLY,
		HIGHLIGHT_ONLY,
	}

	/// <summary>
	/// No member is named for zero. The default value 0 means no input options are set.
	/// </summary>
	public enum InputFlags
	{
		OnPointerClickCallEvent = 1 << 0,
		OnPointerDownCallEvent  = 1 << 1,
		AllowClickThroughGraphics  = 1 << 2,
		InputMovedAlwaysRaycasts = 1 << 3,
		InputEndedIsCalledAlways  = 1 << 4,
		AutomationAllowDuplicateArgs  = 1 << 5,
		AllowMultipleGraphicsClicks = 1 << 6,
	}

	public enum LevelLayoutType
	{
		NORMALLEVEL,
	}

	public enum LoadingScreenReason
	{
		None,

		SuperHeroWaitBlocksToActivate,
		HeightChangePreChangeSite,
		HeightChangeChangeSiteOngoing,
		NotEnoughDistanceAvailable,
		HeightChangeNotEnoughDistance,
		SuperHeroWaitJob,

		TeleportWaitBlocksToActivateBegin,
		TeleportWaitBlocksToActivateEnd,

		MultiplayerWaitForStartAnimations,
	}

	/// <summary>
	/// Client requests and server replies share one numbering, so both ends must keep this order.
	/// </summary>
	public enum LoginClient
	{
		None,

		RequestPuzzle,
		TryRegister,
		TryLogin,
		TryChangeNick,

		RegisterNickInUse,
		RegisterNickAvailable,
		RegisterBadNick,

		ChangeNickFail,

		RegisterFail,
		RegisterSuccess,

		LoginSuccess,
		LoginFail,

		DisconnectMultipleLogins,
		MaintenanceMode,    // Server is in maintenance mode. Ask client to stop trying to log in.
	}

	public enum InfoType
	{
		None,

		// Send server info about another client.
		FullSyncSize,

		// Inform client we are receiving some bytes
		BytesWaitingFullsync,

		// Request this client to send its Beacon Data
		RequestFullSyncData,

		// Let authority know we closed our FS data
		SaveDataClosed,

		// Ask client to use a different timeout length for this session
		SetLargerSocketTimeout,

		// As a client, send to server, we scored a new highscore
		NewHighscore,

		// As a server, one new highscore has been added, everyone should update.
		NewHighscoreAdded,

		// Some client logged in and we must find its IP
		GeoIPLookup,

		DummyDatabaseMethod,
		DummyWork,

		// A new database connection has bee opened
		AddDatabaseConnection,

		// Some data has been manually added to the queue.
		// Game client should process it ASAP if possible.
		QueuedDataAdded,

		// Queue is empty, dont call us if theres something in it
		QueuedDataDone,

		/// <summary>
		/// One past the last message, currently 14.
		/// </summary>
		MAX,
	}
}

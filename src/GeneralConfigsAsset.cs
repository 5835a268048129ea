/*
 * Holds the game's tunable settings as one serialized asset: flat tuning values, nested settings
 * types grouped by feature, and the A/B test groups that override some of them. A test group does
 * not copy the settings. It lists (key, value) pairs whose enum keys name the field they replace,
 * plus optional block and shop overrides. Fields marked NonSerialized are not saved with the
 * asset, so they hold only what running code assigns. Nested structs are copied on assignment, so
 * edits must go through the owning field or array element to reach the asset. The only logic shown
 * is the index-to-speed mapping in MissionSettings.
 */
using System;
using Prirarix.Base;
using Prirarix.UserDataHandling;
using UnityEngine;
using Enums;
using static Loc;
using static ResLoad;
using static SiteTemplate;

[Serializable]
public class GeneralConfigsAsset : SerializedScriptableObject
{
    public string ConfigVersionName;

    /// <summary>
    /// NonSerialized, so this is never stored in the asset; after a load it reads false until
    /// running code sets it.
    /// </summary>
    [NonSerialized]
    public bool AbTestApplied;

    /// <summary>
    /// Three separate group lists: one with no platform suffix and one each for Android and iOS.
    /// Each is an array of the same AbTestGroup type.
    /// </summary>
    [SerializeField]
    public AbTestGroup[] AbTestGroups;
    [SerializeField]
    public AbTestGroup[] AbTestGroupsAndroid;
    [SerializeField]
    public AbTestGroup[] AbTestGroupsIos;

    /// <summary>
    /// Several of these flat values have an A/B key with a matching name. For example,
    /// CharacterScale pairs with AB_TEST_VALUES_FLOAT.CharacterScale (7), and MissionEnergyMax
    /// pairs with AB_TEST_VALUES_INT.MissionEnergyMax (1).
    /// </summary>
    public float JunctionRotationTime;
    public float LaneWidth;
    public float LayerHeight;
    public SwipeSettings swipeSettings;
    public float FullHitThreshold;
    public float RampSideHitMaxStep;
    public float EnergyFromBattery;
    public float MagnetPullRange;
    public float MagnetPullSpeedMoreThanPlayerSpeed;
    public float DoubleCoinsMaxDistance;
    public float DoubleCoinsSpawnAnimationSpeed;
    /// <summary>
    /// Plain ints that can hold any OR-ed mix of enum bits; BOOLEANFLAGS uses bits 0 to 30 and
    /// BOOLEANFLAGS2 uses bits 0 to 2.
    /// </summary>
    public int BooleanFlags;
    public int BooleanFlags2;
    public int MaxPower;
    public int SpeedIncreaseSteps;
    public int RunSpeedIncreaseDistance;
    public int MissionEnergyStartValue;
    public int MissionEnergyMax;
    /// <summary>
    /// Declared long, while the matching int A/B key MissionEnergyRecoveryInterval carries an int
    /// value. An override therefore cannot exceed int range.
    /// </summary>
    public long MissionEnergyRecoveryInterval;
    public int ChestTimerInHours;
    public int OpenChestInstantlyCost;
    public int ResourceBaseCost;
    public float CharacterScale;
    public float StuntBlockSpacing;
    public int FirstStuntMission;
    public float ResumeRunCutOffDistance;
    public int CoinsFromAd;
    public int TokensFromAd;
    public int gameEndAdMultiplier;
    public int mpCoinsAdMultiplier;
    public int RunCountForForcedAd_Android;
    public int RunCountForForcedAd_iOS;
    public int ForcedContinueWithAdOfferInterval;
    public int ForcedSingleRunBonusAdOfferInterval;
    public int ForcedReturnToMainMenuOfferInterval;
    public int ShowKeepRunningOfferAfterFails;
    public int VisitsToHomePanelForBackgroundCharOffer;
    public int LaunchesForGameStartOfferInterval;
    public int[] ContinueRunCostsWithoutAds;
    public int StartupSequenceIndex;
    public int MinimumTimeWatchAd;
    public bool AlwaysCheckMinimumTimeForReward;
    public int MPAvailableAfterMission;
    public int OfferFirstTimeShownAfterMission;
    public int OfferShowMissionInterval;
    public int singleRunBonusCoins;
    public int ShowHintsCount;
    public float MovementTransitionDuration;
    public float CameraNoiseShakeDuration;
    public float SPImmortalDuration;
    public float MPImmortalDuration;
    public DestructionRangeSettings destructionRange;
    public int[] FreeRunDistanceTargets;
    public int[] RateMeCheckMissionsCompleted;
    public PowerupSpawnGroupSettings[] DefaultSpawnGroupSettings;
    public BasicRunnerController.BasicRunnerSettings BasicRunnerSettings;
    public StuntVehicleSettings stuntVehicleSettings;
    public Shop shop;
    public Color[] ObjectRandomizeColorPalette;
    public Structs.Value[] LoginRewards;
    public int FreeMysteryChestTimerInHours;
    public WheelOfFortuneSettings WheelOfFortune;
    public DestructionCoinSettings destructionCoinSettings;
    public CharacterUnlocks characterUnlocks;
    public SiteValues siteValues;
    public UiSettings uiSettings;
    public GameplayUiSettings gameplayUiSettings;
    public TargetCircleSettings targetCircleSettings;
    public float singlePlayerBottleSpawnDistance;
    public int difficultySpecifiedStartingBlocksCount;
    public MissionSettings missionSettings;
    public MultiplayerSettings multiplayerSettings;
    public CollisionEffectSettings[] collisionEffectSettings;
    public PerformanceSettings performanceSettings;
    public CollectableInfo[] multiplayerCollectables;
    public RandomizedObjectInfo[] randomizedObjects;
    public BoosterInfo boosterInfo;
    public ParticleInfo particleInfo;
    public InternalTestInfo internalTestValues;
    public int maxTicketCount;
    public int[] ticketDistanceRequirements;
    public int SaveMeCoin;
    public DefaultPowerUpConfig defaultPowerUpConfig;
    public Vector2 CurveShaderBendSize;
    public Vector2 CurveShaderBendOffset;

    #region Ab Test Values

    /// <summary>
    /// Keys for float overrides. None (0) is the value a newly added entry starts with. MAX is
    /// implicit, one past the last key, so it equals 13 here and counts the slots 0..12 if used to
    /// size a table.
    /// </summary>
    public enum AB_TEST_VALUES_FLOAT
    {
        None = 0,
        MovementSpeedMult_Basic = 1,
        MovementSpeedMultMax_Basic = 2,
        MovementSpeedMultEverything = 3,
        MovementSpeedAbs_Basic = 4,
        MovementSpeedAbsMax_Basic = 5,
        MovementSpeedAbsEverything = 6,
        CharacterScale = 7,
        JunctionRotationTime = 8,
        StuntBlockSpacing = 9,
        MissionWinFlashOnDuration = 10,
        MissionWinFlashOffDuration = 11,
        MultiplayerDeltaNeededToDeadGhostToChangePosition = 12,
        MAX,
    }

    /// <summary>
    /// Keys for int overrides; MAX is implicitly 29. Keys 17 to 20 and 21 to 23 have names that
    /// follow the IAPAvailability members, and keys 9 to 14 follow the six default speed fields in
    /// MissionSettings.
    /// </summary>
    public enum AB_TEST_VALUES_INT
    {
        None = 0,
        MissionEnergyMax = 1,
        MissionEnergyRecoveryInterval = 2,
        ChestTimerHours = 3,
        SpeedIncreaseSteps = 4,
        RunSpeedIncreaseDistance = 5,
        MaxBlocksAvailableInList = 6,
        GameEndAdMultiplier = 7,
        SingleRunBonusCoins = 8,
        MissionDefaultMinSpeed1 = 9,
        MissionDefaultMaxSpeed1 = 10,
        MissionDefaultMinSpeed2 = 11,
        MissionDefaultMaxSpeed2 = 12,
        MissionDefaultMinSpeed3 = 13,
        MissionDefaultMaxSpeed3 = 14,
        SetAllCharacterPrices = 15,
        MissionEnergyInitialAmount = 16,
        SetOfferUnAvailable = 17,
        SetOfferRestorableOnly = 18,
        SetOfferAvailable = 19,
        SetOfferAvailableForHours = 20,
        SetSubscriptionUnAvailable = 21,
        SetSubscriptionRestorable = 22,
        SetSubscriptionAvailable = 23,
        RunCountForForcedAd = 24,
        StartupSequenceIndex = 25,
        MPAvailabilityAfterMissionId = 26,
        MaxSimultaneousResourceLoads = 27,
        GhostDataFindMode = 28,
        MAX
    }

    /// <summary>
    /// MAX is implicitly 2, as ObjectRandomizeColorPalette is the only real key.
    /// </summary>
    public enum AB_TEST_VALUES_COLOR
    {
        None = 0,
        ObjectRandomizeColorPalette = 1,
        MAX
    }

    public enum AB_TEST_VALUES_CURVE
    {
        None = 0,
        MAX
    }

    /// <summary>
    /// One float override: type names the setting and value is the number to use for it.
    /// </summary>
    [Serializable]
    public struct AbTestValue_Float
    {
        public AB_TEST_VALUES_FLOAT type;
        public float value;
    }

    [Serializable]
    public struct AbTestValue_Int
    {
        public AB_TEST_VALUES_INT type;
        public int value;
    }

    /// <summary>
    /// Unlike the other entries, this carries an index as well, so one entry targets a single
    /// element of an array. For example, ObjectRandomizeColorPalette with index 2 names the third
    /// palette color. Color32 stores 0 to 255 per channel; Unity's conversion to Color maps 255 to
    /// 1.0.
    /// </summary>
    [Serializable]
    public struct AbTestValue_Color
    {
        public AB_TEST_VALUES_COLOR type;
        public int index;
        public Color32 value;
    }

    /// <summary>
    /// Names one BOOLEANFLAGS bit and whether to turn it on or off. A second struct exists because
    /// the bits are split across BOOLEANFLAGS and BOOLEANFLAGS2.
    /// </summary>
    [Serializable]
    public struct AbTestValue_Flag
    {
        public BOOLEANFLAGS flag;
        public bool enable;
    }

    [Serializable]
    public struct AbTestValue_Flag2
    {
        public BOOLEANFLAGS2 flag;
        public bool enable;
    }

    [Serializable]
    public struct AbTestValue_Curve
    {
        public AB_TEST_VALUES_CURVE type;
        public AnimationCurve value;
    }

    /// <summary>
    /// The four ShopItemType names match the four ShopItem arrays in Shop. Together with index, an
    /// entry points at one element, such as Subscriptions with index 0 for the first subscription.
    /// </summary>
    [Serializable]
    public class AbTestValue_ShopItem
    {
        public enum ShopItemType
        {
            SpecialOffers,
            PossibleFreeItems,
            ShopItems,
            Subscriptions
        }

        public ShopItemType productType;
        public int index;
        [Header("Don't Edit!")]
        public ShopItem shopItem;
    }

    /// <summary>
    /// One test group. percentageOfUsers is a plain int with no range attribute, so nothing here
    /// limits it to 0 to 100 or makes the groups add up. Every override array may be empty or null
    /// in the asset.
    /// </summary>
    [Serializable]
    public class AbTestGroup
    {
        public string groupName;
        public int percentageOfUsers;
        public AbTestValue_Float[] floats;
        public AbTestValue_Int[] ints;
        public AbTestValue_Color[] colors;
        public AbTestValue_Flag[] flags;
        public AbTestValue_Flag2[] flags2;
        public AbTestValue_Curve[] curves;

        /// <summary>
        /// Raw bytes kept as a HugeByteArray instead of typed fields. Their layout is not defined
        /// in this class.
        /// </summary>
        [HugeArray]
        public HugeByteArray missionAssetBytes;
        public bool missionAssetNoInPlaceSerialize;

        public BlockOverride[] blockOverrides;
        public AbTestValue_ShopItem[] shop;

        /// <summary>
        /// Per-site replacement of both the level block set and the transition block set.
        /// </summary>
        [Serializable]
        public struct BlockOverride
        {
            public Site site;
            public BlockInfo levelBlocks;
            public BlockInfo transitionBlocks;
        }
    }
    #endregion

    #region Gameplay

    /// <summary>
    /// One entry per POWERUPSPAWNGROUP value, with a spawn distance and a variance around it;
    /// DefaultSpawnGroupSettings holds the array.
    /// </summary>
    [Serializable]
    public class PowerupSpawnGroupSettings
    {
        public POWERUPSPAWNGROUP GroupType;
        public float PowerupSpawnDistance;
        public float PowerupSpawnDistanceVariance;
    }

    /// <summary>
    /// The thresholds use mixed units: centimeters, centimeters per second and whole UI pixels.
    /// SwipeThreshold has no unit in its name, so confirm its scale where it is read before
    /// changing it.
    /// </summary>
    [Serializable]
    public class SwipeSettings
    {
        [Tooltip("Les Android")]
        public float SwipeThresholdCentimeter;
        public float SwipeThreshold;

        public float HoldConfirmDelay;

        /// <summary>
        /// NonSerialized, so it is false after each load unless running code sets it; editing it in
        /// the asset has no effect.
        /// </summary>
        [NonSerialized]
        public bool SwipeCanInterruptHold;

        public float SwipeDownCmPerSecondThreshold;
        public float SwipeUpCmPerSecondThreshold;
        public float SwipeLeftRightCmPerSecondThreshold;

        public float CooldownAfterSwipeLeftRight;
        public float CooldownAfterSwipeDown;
        public float CooldownAfterSwipeUp;

        public int UiPixelDragThreshold;
    }

    /// <summary>
    /// Curves and sizes for the stunt ramp, jump and fly sequence, plus per-vehicle pose offsets in
    /// vehicleInfos keyed by VehicleType.
    /// </summary>
    [Serializable]
    public class StuntVehicleSettings
    {
        public AnimationCurve stuntTriggerCurve;
        public AnimationCurve stuntJumpCurve;
        public float stuntJumpHeight;
        public float stuntCameraSmootheningY;
        public float stuntCameraOffsetY;
        public float stuntRampHeight;
        public float stuntRampLength;
        public AnimationCurve stuntRampCurve;
        public float stuntRampSpeedIncrease;
        public float stuntRampCharXRotation;
        public float stuntFlyHeight;
        public float stuntFlyDuration;
        public float stuntTutorialFlyDuration;
        public float coinCheckRange;
        public VehicleInfo[] vehicleInfos;

        [Serializable]
        public struct VehicleInfo
        {
            public VehicleType vehicleType;
            public float characterRotationX;
            public float vehicleHeightOffset;
        }
    }

    /// <summary>
    /// A struct field, so reading defaultPowerUpConfig into a local and changing the copy leaves
    /// the asset's values unchanged.
    /// </summary>
    [Serializable]
    public struct DefaultPowerUpConfig
    {
        public float doubleCandyDuration;
        public float shieldDuration;
        public float magnetDuration;
        public float rocketDuration;

        public int magnetRadius;
        
        public AnimationCurve coinAttractCurve;
    }

    /// <summary>
    /// Per LaneObjectType limits for multiplayer pickups: an int cap on count and a float minimum
    /// spacing.
    /// </summary>
    [Serializable]
    public struct CollectableInfo
    {
        public LaneObjectType type;
        public int maxCount;
        public float minDistance;
    }

    /// <summary>
    /// Stamina values are floats with no range attribute, so nothing here keeps staminaStart at or
    /// below staminaMax.
    /// </summary>
    [Serializable]
    public struct BoosterInfo
    {
        [Tooltip("Disable stamina consumption for dev purposes")]
        public bool disableStaminaConsumption;

        [Header("CharacterBooster")]
        public float staminaMax;
        public float staminaStart;
        [Tooltip("How long the stamina drain takes in singleplayer")]
        public float singleplayerStaminaDuration;
        [Tooltip("How long the stamina drain takes in multiplayer")]
        public float multiplayerStaminaDuration;
        [Tooltip("How much stamina gets regenerated in singleplayer after skipping a tutorial")]
        public float singleplayerStaminaGain;
        public float multiplayerStaminaGain;
        [Tooltip("Until which percentage stamina can be regenerated by collecting cola bottles")]
        public float staminaRegenLimit;
        [Tooltip("How much time is needed to collect the necessary amount of bottles for the first gain")]
        public float staminaRegenTime;
        
        [Header("Run Boosting")]
        [Tooltip("What speed value will be mutliplied")]
        public float speedBoostMultiplier;
        [Tooltip("How fast the speed will be boosted to the new value")]
        public float speedBoostSmoothing;

        [Tooltip("How much stamina will be drained per second")]
        public float speedBoostStaminaDrain;

        [Tooltip("Speed boost effect")]
        public EffectPrefabs speedBoostEffect;
    }

    [Serializable]
    public struct ParticleInfo
    {
        public float likesIntervalMin;
        public float likesIntervalMax;
    }

    /// <summary>
    /// Describes a target position and the reward tiers tied to it. In each MultiplayerReward,
    /// minTargetPos marks where a tier starts.
    /// </summary>
    [Serializable]
    public struct MultiplayerQualifier
    {
        public int targetPosition;
        public MultiplayerReward[] multiplayerRewards;
    }

    [Serializable]
    public struct MultiplayerReward
    {
        public int minTargetPos;
        public Structs.Value[] rewards;
    }

    /// <summary>
    /// ghostDataFindMode uses an enum declared in MultiplayerController. The int A/B key
    /// GhostDataFindMode (28) and the float key MultiplayerDeltaNeededToDeadGhostToChangePosition
    /// (12) have names that follow these fields.
    /// </summary>
    [Serializable]
    public class MultiplayerSettings
    {
        public MultiplayerQualifier[] qualifiers;
        public int qualifierOpponentCount;
        public int maxVisibleCharacters;
        public MultiplayerController.GhostDataFinderSettings.GhostDataFindMode ghostDataFindMode;

        public float deltaNeededToDeadGhostToChangePosition;
        public float BlockSize;
        public int CyclicCharacterStartOffset;
    }

    /// <summary>
    /// Range(0, 1) only clamps the inspector slider. A chance assigned from code is not clamped by
    /// it.
    /// </summary>
    [Serializable]
    public struct RandomizedObjectInfo
    {
        public LaneObjectType type;
        [Range(0f, 1f)]
        public float chance;
    }    

    [Serializable]
    public struct PerformanceSettings
    {
        [Tooltip("How many resources can be loaded at once, adjust to network conditions. Needs relaunch for safety")]
        public int maxSimultaneousResourceLoads;
    }

    /// <summary>
    /// Both scales are floats with no range attribute; the tooltips give their meaning.
    /// </summary>
    [Serializable]
    public struct TargetCircleSettings
    {
        [Header("Target Circle")] [Tooltip("Initial scale")]
        public float defaultScale;
        [Tooltip("Max scale steps will get indefinite after that")]
        public float maxScale;
    }

    [Serializable]
    public struct DestructionRangeSettings
    {
        [Header("Destruction Range")]
        public DestructionRange[] destructionRanges;
    }

    /// <summary>
    /// One range per Character; destructionRange wraps the array in a struct so it can carry its
    /// own header.
    /// </summary>
    [Serializable]
    public struct DestructionRange
    {
        public Character character;
        public float range;
    }

    [Serializable]
    public class DestructionCoinSettings
    {
        public int CoinsFromDestroyedObstacles;
        public float CoinSpawnDistance;
        public float CoinSpeedModifier;
        public float CoinHeightModifier;
    }

    [Serializable]
    public struct CollisionEffectSettings
    {
        public CollisionAnimType collisionAnimType;
        public Vector3 positionOffset;
        public Vector3 rotationOffset;
    }

    /// <summary>
    /// Per-character unlock rules plus a single override price; the int A/B key
    /// SetAllCharacterPrices (15) has a matching purpose name.
    /// </summary>
    [Serializable]
    public class CharacterUnlocks
    {
        public CharacterUnlockValues[] unlockValues;
        public int allCharacterOverridePrice;
    }

    /// <summary>
    /// GetIntoPoolTimerSaveValue is an IntValues reference, while RunsToGetIntoPool and
    /// GetIntoPoolAfterHours are plain counts.
    /// </summary>
    [Serializable]
    public struct CharacterUnlockValues
    {
        public Character characterType;
        public UnlockType UnlockType;
        public int UnlockPrice;
        public int RunBonusAvailabilityLevel;
        public int RunsToGetIntoPool;
        public IntValues GetIntoPoolTimerSaveValue;
        public int GetIntoPoolAfterHours;

        /// <summary>
        /// NonSerialized and inside a struct held in an array. A write must index the array element
        /// directly, because a foreach variable or local copy would discard it.
        /// </summary>
        [NonSerialized]
        public int UnlockPriceRuntime;
    }

    [Serializable]
    public struct LeaderboardSettings
    {
        public int base24HScore;
        public float varMin;
        public float varMax;
        public int[] rewards;
        public int[] character24hBaseValues;
    }

    #endregion

    #region Mission Energy

    /// <summary>
    /// Each member is one distinct bit (1 &lt;&lt; n), so members combine with OR. For example,
    /// ForcedAdsEnabled | ObjectBatchingEnabled is 1 + 4 = 5. The top member uses bit 30; a member
    /// at 1 &lt;&lt; 31 would make the int negative.
    /// </summary>
    public enum BOOLEANFLAGS
    {
        None = 0,
        ForcedAdsEnabled = 1 << 0,
        ForcedAdsOnGiveUp = 1 << 1,
        ObjectBatchingEnabled = 1 << 2,
        ObjectBatchingCombine = 1 << 3,
        ObjectBatchingColors = 1 << 4,
        MissionEnergyDisabled = 1 << 5,
        MissionEnergyDecreaseOnLossOnly = 1 << 6,
        TightEnergy = 1 << 7,
        ResetDailyMissionProgressShownEveryRun = 1 << 8,
        KeepBlockRandomizationListBetweenRuns = 1 << 9,
        CollectableCurvesScaleWithSpeed = 1 << 10,
        DisableMirroredBlocks = 1 << 11,
        CanPauseDuringStunt = 1 << 12,
        HideNearMissText = 1 << 13,
        ShowStuntFailText = 1 << 14,
        ShowStuntFailScore = 1 << 15,
        PerMissionHealthSpawnDistance = 1 << 16,
        PerMissionMinMaxSpeed = 1 << 17,
        ApplyMinSpeedImmediately = 1 << 18,
        SimplifiedUIFlow = 1 << 19,
        ForcedUpdate = 1 << 20,
        ShowGameStartOfferWithoutAnyMissionsCompleted = 1 << 21,
        DontSpawnExtraHealth = 1 << 22,
        EnableDestructionRange = 1 << 23,
        EnableInstakill = 1 << 24,
        NoRandomizeTransitionOrder = 1 << 25,
        UseOneStarMissions = 1 << 26,
        ShowLeaderboardOnApplicationStart = 1 << 27,
        SpeedPerStar = 1 << 28,
        ShowLeaderboardAfterMission = 1 << 29,
        ShowLeaderboardAfterFreeRun = 1 << 30,
    }

    /// <summary>
    /// Same single-bit layout as BOOLEANFLAGS, in a second enum so new bits do not have to share
    /// the first int.
    /// </summary>
    public enum BOOLEANFLAGS2
    {
        None = 0,
        DisableGhostDataDownload = 1 << 0,
        NoContinueIfQualified = 1 << 1,
        MeshCombine_IncludeInactiveMeshes = 1 << 2,
    }

    #endregion

    #region Gameplay UI

    /// <summary>
    /// Timing for one kind of queued reward display; the Range attributes bound only inspector
    /// editing.
    /// </summary>
    [Serializable]
    public struct GameplayUiQueue
    {
        public RewardQueueItemType itemType;
        [Range(0f, 10f), Tooltip("Minimum display time for the item")] public float displayTime;
        [Range(0f, 10f), Tooltip("Minimum display time if two items follow each other")] public float minDisplayTime;
        [Range(0f, 5f), Tooltip("Display time for the item fading out")] public float fadeDurationOutSeconds;
    }

    /// <summary>
    /// The three teleporter wormhole durations are plain floats with no range attribute, unlike the
    /// fields above them.
    /// </summary>
    [Serializable]
    public class GameplayUiSettings
    {
        [Range(0f, 3f), Tooltip("Cooldown time between updating the quick item display")]
        public float delayAfterQuickItemChange;

        [Range(0f, 3f), Tooltip("Delay before the stunt text appears after landing")]
        public float delayBeforeStuntScoreAppear;

        [Tooltip("Score added on landing will be displayed for the full scroll duration")]
        public bool fixedStuntScoreDuration;

        [Range(0f, 10f), Tooltip("Length of the score panel scrolling sequence")]
        public float stuntScoreScrollDuration;

        [Header("Backlog queue")]
        public GameplayUiQueue[] queueSettings;

        public float teleporter_wormholeAppearDuration;
        public float teleporter_wormholeMinimumDuration;
        public float teleporter_wormholeFadeOutDuration;
    }
    #endregion

    #region Leanstart Config

    /// <summary>
    /// MissionWinFlashOnDuration and MissionWinFlashOffDuration have float A/B keys of the same
    /// name (10 and 11). Range 0.1 to 0.5 limits only the inspector, not an override value.
    /// </summary>
    [Serializable]
    public struct UiSettings
    {
        [Range(0.1f, 10f), Tooltip("Duration of the fade in/out of the world data load panel")]
        public float MenuLoadingScreenFadeDuration;
        [Range(0.1f, 0.5f)]
        public float MissionWinFlashOnDuration;
        [Range(0.1f, 0.5f)]
        public float MissionWinFlashOffDuration;
        [Range(0.1f, 2f)]
        public float TutorialInputDisableTime;

        [Range(0.1f, 5f), Tooltip("Minimum time in seconds a panel can be visible")]
        public float MinimumPanelDisplayTime;
    }
    #endregion

    #region Lucky Wheel Settings

    /// <summary>
    /// freeSpinsDurationMinutes is in minutes, while the chest timers elsewhere in this class are
    /// in hours.
    /// </summary>
    [Serializable]
    public class WheelOfFortuneSettings
    {
        public int freeSpinsDurationMinutes;
        public int freeSpinsAmount;
        public int extraSpinsFromAd;

        [Header("Rewards and Config")]
        public WheelOfFortuneReward[] rewards;
    }

    /// <summary>
    /// chanceWeight is a float weight per reward entry; nothing here requires the weights to sum to
    /// any fixed total.
    /// </summary>
    [Serializable]
    public struct WheelOfFortuneReward
    {
        public GLOBALTYPE type;
        public int amount;
        public float chanceWeight;
    }
    #endregion

    #region Internal Test Values

    /// <summary>
    /// Range on an int field gives a whole-number slider from 0 to 12.
    /// </summary>
    [Serializable]
    public struct InternalTestInfo
    {
        [Range(0f, 12f)]
        [Header("Msc")]
        public int speedBoostInput;
    }

    #endregion

    #region Singleplayer 

    [Serializable]
    public struct SiteValues
    {
        /// <summary>
        /// Range(2, 10) bounds only the inspector. The int A/B key MaxBlocksAvailableInList (6) has
        /// a matching name, and an override could set a value outside 2 to 10.
        /// </summary>
        [Range(2,10)]
        public int maxBlocksInAvailableList;
        [Header("Placement depending on Site")]
        public SiteValue[] sites;

        /// <summary>
        /// Per-site placement rules: a distance, an optional quick-change attempt with its own
        /// distance, and three RandomWeight values for picking and transitions.
        /// </summary>
        [Serializable]
        public struct SiteValue
        {
            public Site site;
            public int distance;
            public bool tryQuickOptionalSiteChangeFirst;
            [Tooltip("No site change has to happen at least this amount of times after a quick set")]
            public int quickChangeDistance;
            public RandomWeight WeightPickByRandom;
            public RandomWeight WeightOptionalTransition;
            public RandomWeight WeightForcedTransition;
        }
    }

    /// <summary>
    /// Three fixed default speed pairs, with no array, selected by index through the two getters
    /// below.
    /// </summary>
    [Serializable]
    public class MissionSettings
    {
        [Header("Default Min-Max-Speed")]
        public int defaultMinSpeed1;
        public int defaultMaxSpeed1;
        public int defaultMinSpeed2;
        public int defaultMaxSpeed2;
        public int defaultMinSpeed3;
        public int defaultMaxSpeed3;

        /// <summary>
        /// Index 0 returns defaultMinSpeed1 and index 1 returns defaultMinSpeed2. Any other value
        /// falls through to defaultMinSpeed3, so 2, 7 and -1 all give the third value and no index
        /// is rejected.
        /// </summary>
        public int GetMinSpeed(int index)
        {
            return index == 0 ? defaultMinSpeed1 : index == 1 ? defaultMinSpeed2 : defaultMinSpeed3;
        }
        /// <summary>
        /// Same mapping as GetMinSpeed for the max values. For example, index 1 returns
        /// defaultMaxSpeed2, and index 5 returns defaultMaxSpeed3.
        /// </summary>
        public int GetMaxSpeed(int index)
        {
            return index == 0 ? defaultMaxSpeed1 : index == 1 ? defaultMaxSpeed2 : defaultMaxSpeed3;
        }
    }

    #endregion
    
    #region Bank

    /// <summary>
    /// A struct held in the shop field, so copying it to a local and editing the copy does not
    /// change the asset. The CustomContextMenu strings name editor actions by path.
    /// </summary>
    [Serializable]
    public struct Shop
    {
        public int daysOffersAreForced;
        public IntValues offersForcedDaysSaveValue;

        [CustomContextMenu("Generate Special Offers Names", "Functions/Debug/GenerateSpecialOffersNames()")]
        public ShopItem[] SpecialOffers;
        [CustomContextMenu("Generate Free Items Names", "Functions/Debug/GeneratePossibleFreeItemNames()")]
        public ShopItem[] PossibleFreeItems;
        [CustomContextMenu("Generate Shop Items Names", "Functions/Debug/GenerateShopItemNames()")]
        public ShopItem[] ShopItems;
        [CustomContextMenu("Generate Subscription Names", "Functions/Debug/GenerateSubscriptionNames()")]
        public ShopItem[] Subscriptions;
        [CustomContextMenu("Generate Subscriber Reward Names", "Functions/Debug/GenerateSubscriberBenefitNames()")]
        public SubscriberBenefits[] subscriberBenefits;
    }

    /// <summary>
    /// availability decides how an item is offered. availabilityInHours, availabilityHoursSaveValue
    /// and blockingSaveValues add more conditions, and placements lists where it may appear.
    /// </summary>
    [Serializable]
    public struct ShopItem
    {
        public string shopID;

        public ID itemName;
        public IntValueFlag nonConsumableSaveValue;
        public Structs.Value[] itemValues;
        public ID offerDescription;

        public ID secondOfferDescription;

        public ResLoad.Images[] itemImages;
        public ID[] itemNames;

        public float offlinePrice;

        public bool showValueStamp;
        public ID valueStampText;
        public string valueStampTextArg;
        public int availabilityInHours;
        public IAPAvailability availability;
        public IntValues availabilityHoursSaveValue;
        public IntValueFlag[] blockingSaveValues;
        public IAPPlacement[] placements;
        public OfferLayoutType layoutType;

        /// <summary>
        /// NonSerialized, so both start at default after loading: runtimePlacement is
        /// IAPPlacement.None and isSubscription is false.
        /// </summary>
        [NonSerialized]
        public IAPPlacement runtimePlacement;

        [NonSerialized]
        public bool isSubscription;
    }

    [Serializable]
    public struct SubscriberBenefits
    {
        public IntValueFlag requiredSaveValue;
        public Benefit[] subscriberBenefits;
    }

    [Serializable]
    public struct Benefit
    {
        public ID itemName;
        public ResLoad.Images itemImage;
        public Structs.Value itemValue;
        public IntValueFlag benefitSaveValueFlag;
    }

    /// <summary>
    /// Members are implicitly 0 to 3. Unity stores enums as their number, so reordering or
    /// inserting members changes what saved items mean. A new item defaults to UnAvailable (0).
    /// </summary>
    [Serializable]
    public enum IAPAvailability
    {
        UnAvailable,
        RestorableOnly,
        Available,
        AvailableForHours,
    }

    /// <summary>
    /// Same numeric storage as IAPAvailability, so new members belong at the end. None (0) is the
    /// default for new entries and for runtimePlacement.
    /// </summary>
    [Serializable]
    public enum IAPPlacement
    {
        None,
        ShopOnly,
        MainMenuLeft,
        MainMenuRight,
        ContinueWithAd_Autom,
        SingleRunBonusCharAd_Autom,
        ContinueRun_Autom,
        ShopAndContinueRun,
        MenuBackgroundCharacter,
        GameStart_Autom,
        CharactersScrolledThrough,
        ReturnToMainMenu_Autom,
        MainMenuBottomRight
    }

    #endregion
}

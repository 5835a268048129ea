/*
 * Serializable set of feature switches and test overrides, derived from FeatureOnOffAssetBase,
 * whose values are edited in the Unity Inspector; the Header, Space and Tooltip attributes only
 * shape that Inspector view. The fields are plain public values read elsewhere, with defaults such
 * as -1 for the testing indices, Default for TestingGameMode and None for TestingSite.
 */
using System;
using UnityEngine;

[Serializable]
public class FeatureOnOff : FeatureOnOffAssetBase
{
    /// <summary>
    /// Space(2, order=0) adds 2 pixels of Inspector spacing, and its order value sorts it among the
    /// decorator attributes on this field.
    /// </summary>
    [Header("Logger and Reporting Analytics")]
    [Tooltip("Debug Logs")]
    [Space(2,order=0)]
    public bool firebaseAnalytics;

    /// <summary>
    /// Unsigned, so it cannot be negative; defaults to 10000.
    /// </summary>
    public uint LevelGenerationSeedMax = 10000;
    public bool NoTransitionBlocks = false;

    public bool AutoResumeRun = false;

    public bool UnlockAll;

    public bool test_slomoOnKill;
    public bool disableWallrun;
    public bool disableSuperHero;
    public bool disablePowerupLimits;

    [Tooltip("this tools area sends this game's everything to server")]
    public bool saveOwnGhostDatas;
    [Tooltip("this tools has to be open saveOwnGhostDatas")]
    public bool sendOwnGhostDataToServer;

    [Tooltip("this tools area sends bot's ghost data everything to server")]
    public bool saveBotGhostDatas;
    public int botMinDistanceToSave = 50;
    [Tooltip("Play ghost ongoing on other thread in multiplayer game in this device")]
    public bool ghostLocalPlaybackTest = false;
    [Header("Testing Modes")]
    public Enums.GameMode TestingGameMode = Enums.GameMode.Default;

    public Enums.Site TestingSite = Enums.Site.None;

    public bool NoContinueOnMP;

    [Header("Testing Multiplayer")]
    public int TestingMultiplayerLocationIndex = -1;
    public int TestingMultiplayerRaceIndex = -1;
    [Tooltip("This won't take effect if TestingMultiplayerRaceIndex is -1")]
    public int TestingMultiplayerStartingSpotIndex = -1;
    [Header("Testing Missions")]
    public int TestingMissionIndex = -1;

    public bool alwaysForceMissionIndex = false;

    public bool DontExitTestingGameMode;

    public bool sliceBuilder;

    public bool unityCodelessIapPurchasing;

    public bool spawnOnlyBotsInMultiplayer;
    public bool spawnOnlyBestBots;

    [Tooltip("this will only work of Physics Layer 30 doesn't have the Tprefab_Lane layer")]
    public bool manualUpdateLaneObjectAnimators;
    public bool turboSpeedMultiplayerRecording;
    /// <summary>
    /// Paired bounds for random bot events, defaulting to 1 and 9.
    /// </summary>
    public int multiplayerRandomBotMinEvents = 1;
    public int multiplayerRandomBotMaxEvents = 9;

    [Header("Testing Other")]
    public bool pauseOnLoadingScreen;

    public bool onlyOptionalSiteChanges;
    public bool onlyForcedSiteChanges;
    [Tooltip("ISO 3166-1")]
    public string forceIsoCountryCode;
}

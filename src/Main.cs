using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Firebase;
using Prirarix.Localization;
using Unity.Services.Mediation;
using System.Linq;
using Physics = UnityEngine.Physics;
using UnityEngine.SceneManagement;
using Prirarix.Base;
using com.adjust.sdk;

public sealed class Main : MainBase {

    public static Main instance { get; private set; }

    public AgeGate ageGate { get; private set; }

    public bool waitingAgeGate { get; private set; }

    [NonSerialized]
    public uint LevelGenerationSeed = 0;

    [NonSerialized]
    public RuntimeStatistics RuntimeStatisticsValues;

    [NonSerialized]
    public SessionStatistics sessionStatisticsValues;

    [NonSerialized]
    public NotificationLog notificationLog;
    public static Vector2 REF_RES = new Vector2(1920, 1080);

    [NonSerialized]
    public ClientConfigIntValues ccIntValues;

    [NonSerialized]
    public Enums.GameMode StartingGameMode = Enums.GameMode.Default;
    [NonSerialized]
    public float StartingLevelGenZPos = 0;
    [NonSerialized]
    public bool SideSwingStrictMode = false;
    [NonSerialized]
    public List<Transform> LoadingScreenObjects = new List<Transform>();
    [NonSerialized]
    public Prirarix.Base.GAMESTATE OverrideGameStateOnMenuLoaded = Prirarix.Base.GAMESTATE.None;
    [NonSerialized]
    public string OverrideGameStateOnMenuLoadedArg = null;
    [NonSerialized]
    public LocalNotificationsController LocalNotificationController;

    [NonSerialized]
    public float onLowMemoryTime;
    [NonSerialized]
    public int onLowMemoryCount;

    bool waitingATTPopup = false;
    bool waitingPreATTPopup = false;

    [NonSerialized]
    public FirebaseApp firebaseApp;

    protected override void Awake() {
        instance = this;
        base.Awake();
    }

    private void Start() {
        _Start();
        FirebaseApp.CheckAndFixDependenciesAsync().ContinueWith(task => {
            var dependencyStatus = task.Result;
            if (dependencyStatus == DependencyStatus.Available) {
                firebaseApp = FirebaseApp.DefaultInstance;
            } else {
                UnityEngine.Debug.LogError(System.String.Format("Could not resolve all Firebase dependencies: {0}", dependencyStatus));
                // Firebase Unity SDK is not safe to use here.
            }
        });
    }

    private void OnDestroy() {
    }

    private void Update() {
        FirstUpdate();
        _Update();
        float dt = Time.unscaledDeltaTime;
        if (dt < 0.03f && dt > 0.02f) {
            timeUnder30 += dt;

            if (timeUnder20 > 0.4f) {
                timeUnder20 = 0;
            }
        } else
            timeUnder30 = 0;

        if (dt > 0.02f) {
            timeUnder20 += dt;

            if (timeUnder30 > 0.4f) {
                timeUnder30 = 0;
            }
        } else {
            timeUnder20 = 0;
        }
    }

    protected override RuntimeStatisticsBase CreateRuntimeStatistics() {
        return RuntimeStatisticsValues = new RuntimeStatistics();
    }

    public void CreateOrClearSessionStatistics() {
        sessionStatisticsValues = new SessionStatistics();
    }

    public Enums.Site GetRandomStartingSite(Enums.SiteFlags allowedSites) {

        Enums.Site site = Enums.Site.Highway_RobotFactory;
        // A site picked in the cheat panel is where the run starts.
        if (CheatController.Instance.CurrentSite != Enums.Site.None)
            site = CheatController.Instance.CurrentSite;

        return site;
    }

    protected override Coroutine LevelLoading_Start() {

        return StartCoroutine(LevelLoading_StartCoroutine(true));
    }

    private IEnumerator LevelLoading_StartCoroutine(bool loadLevelAfterAnims) {

        if (GUIManager.instance.currentPanel == GUIPANEL.UiCanvas_PauseMenu) {
            GUIManager.instance.ShowPanel(GUIPANEL.UiCanvas_GamePlay);
            while (GUIManager.instance.currentPanel != GUIPANEL.UiCanvas_GamePlay) {
                yield return null;
            }
        }

        destroyMode = true;

        AsyncOperation sceneUnload = SceneManager.UnloadSceneAsync("1.RUN");
        while (!sceneUnload.isDone) {
            yield return null;
        }

        Tordevo.Trail.Community.Base.NullManager.TryCreateEverythingNow();

        yield return new WaitForSeconds(0.675f);

        if (runValueClearer.ClearingDoneSinceClearingStarted() || loadLevelAfterAnims) {
            LoadMenuScene(GAMESTATE.RestartMission);
        } else {
            while (!runValueClearer.ClearingDoneSinceClearingStarted() && !loadLevelAfterAnims) {
                yield return null;
            }
            LoadMenuScene(GAMESTATE.RestartMission);
        }
    }

    private void MoveNomBaseToLoadingScreenObjects() {
    }

    protected override Coroutine LevelLoading_Done() {

        return StartCoroutine(LoadAfterRunUnloaded());
    }

    private IEnumerator LoadAfterRunUnloaded() {

        SceneLoader.OverridesBeforeMenuIsLoaded();

        yield return null;
    }

    protected override void ClearRunValues() {
    }

    protected override void RunValueClearer_Done() {

    }

    protected override void DisableSceneGameObjects()
    {
        
    }

    private void DestroyCharacter() {
    }

    public void DestroyLoadingScreenObjects() {

    }

    public void loadMenuMissionCompleted() {
        System.Action levelEnded = () => {
            if (LevelLoading.instance) {
                LevelLoading.instance.StartLoading();
            } else {
                loadMenu("LevelLoading");
            }
        };


        ((RuntimeStatistics)MainBase.instance.RuntimeStatisticsValues).completed = true;
        levelEnded();

    }

    public void loadMenu(string arg, GAMESTATE overrideState = GAMESTATE.MainMenu) {

        OverrideGameStateOnMenuLoaded = overrideState;
        OverrideGameStateOnMenuLoadedArg = arg;
        LoadMenuScene(GAMESTATE.LoadingScreen);

    }

    protected override void LevelCleanup() {
    }

    protected override Coroutine MenuLoading_LoadingScreenActivated() {

        return StartCoroutine(_WaitMainMenuToLoad(GUIPANEL.None));
    }

    protected override Coroutine MenuLoading_Done() {

        System.Func<Coroutine> levelEnded = () => {

            if (gameState == GAMESTATE.RunEnding || gameState == GAMESTATE.MainMenu) {
                GUIPANEL panel = GUIPANEL.UiCanvas_Home;
                // Check the current game state.
                if (gameState == GAMESTATE.RunEnding) {
                    // Then show the proper end of game panel.
                    panel = GUIPANEL.UiCanvas_GameOver;
                    // A race ends at home (its podium came at the finish line); the next run is a free one.
                    if (RuntimeStatistics.instance.PlayMode == Enums.PLAYMODE.multiplayer) {
                        panel = GUIPANEL.UiCanvas_Home;
                        RuntimeStatistics.instance.PlayMode = Enums.PLAYMODE.None;
                    }
                }
                return StartCoroutine(_WaitMainMenuToLoad(panel));
            }

            return null;
        };
            return levelEnded();
    }

    private IEnumerator _WaitMainMenuToLoad(GUIPANEL showNextPanel) {

        if (showNextPanel != GUIPANEL.None)
            GUIManager.instance.ShowPanel(showNextPanel);

        PlaygamaBridge.GameReady();
        if (gameState != GAMESTATE.LoadingScreen) {
            PlaygamaBridge.GameplayStart();
        }

#if UNITY_ANDROID || !UNITY_EDITOR
        Application.lowMemory += OnLowMemory;
#endif

        yield return null;
    }

    protected override void OnIgnoreApplicationPauseStuck(IgnoreApplicationPauseReason pauseReason) {
    }

    // Personalised ads need the user's consent and an age that may give it.
    public override void IronSource_CheckAgeAndPerzonalizedAds(int userAge, bool consentGiven) {
        AdsController.instance.CheckPerzonalizedAds(consentGiven && userAge >= 16);
    }

    public override void AdClosed() {


        ConsentManager.VerifyATTStatus();
    }

    protected override void RewardUserWatchingAd(bool sendAnalytics = true) {
        switch (currentAdPlacement) {
            case AdPlacement.Game_Over:
                if (RuntimeStatistics.instance.CurrentSceneNeedsWorldReset() && MainBase.instance.useAdvertising) {
                    MainBase.instance.LoadLoadingLevel("LevelLoading");
                }

                break;
            case AdPlacement.Gameplay_ObstacleRespawn:
                if (RuntimeStatistics.instance.CurrentSceneNeedsWorldReset() && MainBase.instance.useAdvertising) {
                    MainBase.instance.LoadLoadingLevel("LevelLoading");
                }
                break;
            case AdPlacement.Offers_Play_Mission:
                
                break;
            case AdPlacement.single_run_character:
                if (RuntimeStatistics.instance.CurrentSceneNeedsWorldReset() && MainBase.instance.useAdvertising) {
                    MainBase.instance.LoadLoadingLevel("LevelLoading");
                }

                break;
            case AdPlacement.PlayMissionDoor:
               
                break;
            case AdPlacement.CashOutButton:
                if (RuntimeStatistics.instance.CurrentSceneNeedsWorldReset() && MainBase.instance.useAdvertising) {
                    MainBase.instance.LoadLoadingLevel("LevelLoading");
                }
                break;
            case AdPlacement.Ferrari_Waiting:
                (MainBase.instance.runValues as RuntimeStatistics).currentTrivia.presentedInMainMenu = true;
                Ferrari.ShowWaitingAnimation(2f, true);
                RuntimeStatistics.instance.GetUltraMission().status = ChallengeStatus.Completed;
                AddAdsChallengeProgress();
                break;
            case AdPlacement.Gameplay_FreeStuff:
                if (RuntimeStatistics.instance.FreeStuffIsMission()) {
                    AddAdsChallengeProgress();
                }
                break;
            case AdPlacement.Gameplay_RunSabotaged:
                break;
            case AdPlacement.Gameplay_MoneyPileBoost_EarnBoost:
                break;

            case AdPlacement.MoneyExchanger:
            case AdPlacement.Catto_TadBag:
            case AdPlacement.Boost_PersistentWorld_BundleAds:
                break;

            case AdPlacement.TreasureChest_Button:

                break;
            case AdPlacement.ChestTreasure:
                break;
            case AdPlacement.InfiniteRun_Recovery:
                break;
            case AdPlacement.continue_run:
                LevelController.instance.MainCharacterController.Continue();
                break;
            default:
                break;
        }

        AppsFlyerEvents.AdWatched(currentAdPlacement);

        if (sendAnalytics) {
            SendAdWatchedAnalyticsAppsFlyer();
        }
    }

    private void RewardUserWatchingInterstitialAd(bool sendAnalytics = true) {
        switch (currentAdPlacement) {
            case AdPlacement.PlayMissionDoor:
                MainBase.instance.LoadLoadingLevel("LevelLoading");
                break;
        }

        AppsFlyerEvents.AdWatched(currentAdPlacement);

        float revenue = 0;
        string country = "";

        if (sendAnalytics) {
            if (ConfigurationController.instance.CurrentCohortName.Contains("HS")) {
                revenue = float.Parse(GetRevenueValueForAdOrIap(true, out country));
            } else {
                revenue = Mathf.Clamp(PlayerPrefs.GetFloat("adsBundledHighPriority_" + currentAdPlacement.ToString() + "_imp_Revenue"), 0.00005f, 1f);
            }


            float valueUsed = revenue * 0.7f;

            try {
                AppsFlyerAdRevenue.logInterAdRevenue(ConfigureAds.appNameHighPrior, AppsFlyerAdRevenueMediationNetworkType.AppsFlyerAdRevenueMediationNetworkTypeIronSource, "USD", valueUsed);
            } catch (Exception e) {
                Debug.LogError(e.ToString());
            }
        } else {
            if (WebAccess.ConnectionAvailable()) {
                if (WebAccess.instance.configFetched && !WebAccess.instance.configHasTimedOut)
                    revenue = float.Parse(GetRevenueValueForAdOrIap(true, out country));
                else
                    revenue = Mathf.Clamp(PlayerPrefs.GetFloat("adsBundledHighPriority_" + currentAdPlacement.ToString() + "_imp_Revenue"), 0.00005f, 1f);

            } else
                revenue = Mathf.Clamp(PlayerPrefs.GetFloat("adsBundledHighPriority_" + currentAdPlacement.ToString() + "_imp_Revenue"), 0.00005f, 1f);
        }
        revenue *= 0.7f;


        float valueUsed2 = revenue;
        AnalyticsManager.instance.ad_impressionRevenue(valueUsed2, "USD", "IronSource", ConfigureAds.appNameHighPrior, currentAdPlacement.ToString(), AdType.interstitial.ToString(), country);
    }

    private void SendAdWatchedAnalyticsAppsFlyer() {
        if (currentAdSource == 0) {
            float revenue = Mathf.Clamp(MainBase.instance.getLevelRunningConfigValue(5005), 0.00005f, 1f);
            AppsFlyerEvents.rvRawAdEvent(currentAdPlacementString, currentAdSource, revenue);
        } else {
            try {
                if (currentAdPlacement == AdPlacement.Game_Over) {
                    float revenue = PlayerPrefs.GetFloat(Main.instance.firebaseApp.Options.ProjectId + "_revenue_" + currentAdPlacement.ToString() + ((Main.instance.ccIntValues.BundleAds == 3) ? "_prelevel_" : "") + WebAccess.instance.wholeSessionId);
                    revenue = Mathf.Clamp(revenue, 0.00005f, 1f);

                    float valueUsed = 0f;

                    if (WebAccess.ConnectionAvailable()) {
                        if (WebAccess.instance.configFetched && !WebAccess.instance.configHasTimedOut)
                            valueUsed = float.Parse(GetRevenueValueForAdOrIap(true, out _));
                        else
                            valueUsed = revenue;

                    } else
                        valueUsed = revenue;
                    if (valueUsed != 0) {
					    float valueUsed3 = valueUsed;
                        AnalyticsEvents.rv_adRevenue(currentAdSource, currentAdPlacementString, valueUsed3);
						AppsFlyerEvents.rvAdEvent(currentAdPlacementString, currentAdSource, valueUsed3);
                        FacebookLogger.rvAdEvent(currentAdPlacementString,currentAdSource,valueUsed3);
                    }
                } else {
                    float revenue = PlayerPrefs.GetFloat(Main.instance.firebaseApp.Options.ProjectId + "_revenue_" + currentAdPlacement.ToString() + ((Main.instance.ccIntValues.BundleAds == 3) ? "_prelevel_" : "") + WebAccess.instance.wholeSessionId);
                    revenue = Mathf.Clamp(revenue, 0.00005f, 1f);

                    float valueUsed = 0f;

                    if (WebAccess.ConnectionAvailable()) {
                        if (WebAccess.instance.configFetched && !WebAccess.instance.configHasTimedOut)
                            valueUsed = float.Parse(GetRevenueValueForAdOrIap(true, out _));
                        else
                            valueUsed = revenue;

                    } else
                        valueUsed = revenue;
                    if (valueUsed != 0) {
					    float valueUsed2 = valueUsed;
                        AnalyticsEvents.rv_adRevenue(currentAdSource,currentAdPlacementString,valueUsed2);
						AppsFlyerEvents.rvAdEvent(currentAdPlacementString, currentAdSource, valueUsed2);
                        FacebookLogger.rvAdEvent(currentAdPlacementString,currentAdSource,valueUsed2);
                    }
                }
            } catch (Exception e) {
                Debug.LogError(e.ToString());
            }
        } 
    }

    public string GetRevenueValueForAdOrIap(bool ad, out string currentCountry) {
        string temporalClientConfigJson;
        string valueDict;
        Dictionary<string, string> revenueValueForCountry;
        string defaultValueString;
        float defaultValue;
        string country;

        if (ad) {
            country = WebAccess.instance.countryCode;
        } else {
            country = IAPManager.instance.currentOrderCountry;
        }

        currentCountry = country;

        revenueValueForCountry = new Dictionary<string, string>();
        try {
            temporalClientConfigJson = RemoteConfigManager.instance.getClientConfigNoTimeout();
            JSONObject jSONObject;
            if (LocalStorage.ReadString("revenueValueForWorldSettingsJson" + appReviewCount) != null && LocalStorage.ReadString("revenueValueForWorldSettingsJson" + appReviewCount) != "") {
                jSONObject = new JSONObject(LocalStorage.ReadString("revenueValueForWorldSettingsJson" + appReviewCount));
            } else {
                jSONObject = new JSONObject(temporalClientConfigJson);
            }
            valueDict = jSONObject.GetField(ad ? "revenueValueForWorldSettingsJson" + appReviewCount : "revenueValueForWorldSettingsJsonIAP").stringValue;
            valueDict = valueDict.Replace("{", "").Replace("}", "").Replace("\"", "");
            foreach (string value in valueDict.Split(','))//Divide dictionary into key:value
            {
                string[] keyValue = value.Split(':');
                revenueValueForCountry.Add(keyValue[0], keyValue[1]);
            }
            revenueValueForCountry.TryGetValue(country, out string revenueValue);
            if (revenueValue != null) {
                float.TryParse(revenueValue, out float ret);
                return ret.ToString();
            }
            string currentCohort = ConfigurationController.instance.CurrentCohortName;
            if (currentCohort.Substring(currentCohort.Length - 2) == "HS") {
                revenueValueForCountry.TryGetValue("HS", out string revenueValueHighSpenderString);
                defaultValueString = "0.0001";
                float.TryParse(defaultValueString, out defaultValue);
                if (revenueValueHighSpenderString != null) {
                    float.TryParse(revenueValueHighSpenderString, out float ret);
                    return ret.ToString();
                } else {
                    revenueValueForCountry.TryGetValue("HSOTHER", out string revenueValueHighSpenderOtherString);
                    if (revenueValueHighSpenderOtherString != null) {
                        float.TryParse(revenueValueHighSpenderOtherString, out float ret);
                        return ret.ToString();
                    } else {
                        return defaultValue.ToString();
                    }
                }
            } else {
                revenueValueForCountry.TryGetValue("OTHER", out string defaultRevenueValue);
                defaultValueString = "0.0001";
                float.TryParse(defaultValueString, out defaultValue);
                if (defaultRevenueValue != null) {
                    float.TryParse(defaultRevenueValue, out float ret);
                    return ret.ToString();
                } else {
                    return defaultValue.ToString();
                }
            }
        } catch {
            defaultValueString = "0.0001";
            float.TryParse(defaultValueString, out defaultValue);
            return defaultValue.ToString();
        }
    }

    protected override void FailedToStartAd_SendAnalytics(AdPlacement adPlacement, AdType adType, int errorCode, string errorMsg) {
        errorAdQueued = null;
    }

    public void CloseConsentScreen() {
        Destroy(ageGate.gameObject);
        ageGate = null;
        waitingAgeGate = false;
    }

    // A first start (no age kept yet) asks with the age gate; the kept answer goes to the ads.
    public override IEnumerator InitLoad_ConsentScreen(int viewType = 0)
    {
        if (IntValueController.GetValue(Prirarix.UserDataHandling.IntValues.UserAge) == 0) {
            // The gate's texts come from LocManager, which the InitScene holds.
            while (LocManager.Instance == null)
                yield return null;
            waitingAgeGate = true;
            ageGate = Instantiate(Resources.Load<AgeGate>("AgeGate"), transform);
            ageGate.Show((AgeGate.ViewType)viewType);
            while (waitingAgeGate)
                yield return null;
        }
        IronSource_CheckAgeAndPerzonalizedAds(IntValueController.GetValue(Prirarix.UserDataHandling.IntValues.UserAge),
            PlayerDataManager.GetOrCreateInstance.userData.getIntFlag(Prirarix.UserDataHandling.IntValueFlag.ConsentGiven_PersonalizedAds));
    }

    private void ShowPreATTPopup(NativePopup.Layout layout) {
    }

    private void ShowATTPopup()
    {
    }

    private void NativePopupClosed(NativePopup.Response response) {
        ConsentManager.VerifyATTStatus();
    }

    public override void HandleEscapeButton() {
    }

    public static void SetTimescale(float timeScale, bool killSlomo = false) {
        Pause(timeScale, killSlomo);
    }

    protected override void SetCustomMetadata(StringBuilder loadings) {

        loadings.Append("Gameplays: " + ((MainBase.instance.sessionStatisticsValues == null) ? "NULL session" : "" + (WebAccess.instance.gameStartedSinceSignIn - 1))).Append("\n");
        loadings.Append("Level: " + MainBase.instance.level + " " + (char)('A' + MainBase.instance.levelVariant)).Append("\n");
        loadings.Append("Version: " + UnityEngine.Application.version).Append("\n");
        loadings.Append("Max interstitials delay: " +  ConfigurationController.instance.MaxInterstitialLoadingDelay).Append("\n");
    }

    public static void OpenURL(string url, bool allowExternalBrowser = true) {
        Application.OpenURL(url);
    }

    private void OnLowMemory() {
        if (onLowMemoryCount < 3) {
            onLowMemoryTime = Time.time;
            float memorySystemAsReadInMB = SystemInfo.systemMemorySize;
            AnalyticsManager.instance.gameplay_lowMemory("Level: " + level + " vari: " + levelVariant + " totalPM: " + totalPlayBackgroundRemaining, memorySystemAsReadInMB);

            Main.instance.ClearUnusedAudioClips();

            onLowMemoryCount++;
        }
    }

    protected override void SendErrorMessageToServerImpl(int problem_id, string message, string stacktrace, List<string> metadataNames, List<string> metadataStrings) {
    }

    private void OnAdjustSessionSuccess(AdjustSessionSuccess value) {
    }

    private void OnAdjustAttributionChanged(AdjustAttribution obj) {
    }
}

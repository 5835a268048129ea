/*
 * Keeps one analytics object alive across scene loads and sends tracking calls through a nested
 * wrapper that is created on first use. Awake makes the component a single instance. The first
 * component stores itself in the static Instance, renames its GameObject, keeps it across scenes,
 * and initializes the wrapper with the device identifier; any later copy destroys its own
 * GameObject. Session state lives in userIdInitialized, which stays at -1 until StartSession
 * copies User.userId into it, and both Initialized and InitializedAndSessionOpen read it. Many
 * public methods carry a Conditional attribute, so calls to them are compiled out unless
 * FT_NOT_RELEASE is defined.
 */
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using Cinemachine;
using Firebase;
using Prirarix.Base;
using Prirarix.Localization;
using UnityEngine;
using Random = UnityEngine.Random;
using Debug = UnityEngine.Debug;
using System.Runtime.InteropServices;

public class Analytics : MonoBehaviour
{
    /// <summary>
    /// Set only by the first Analytics component to run Awake; it stays null until then, so callers
    /// that run earlier see no instance.
    /// </summary>
    public static Analytics Instance;
    /// <summary>
    /// Taken from AmplitudeWrapper.Instance in Awake, so every Analytics object would share the
    /// same process-wide wrapper.
    /// </summary>
    private Analytics.AmplitudeWrapper amplitude;

    /// <summary>
    /// -1 means no session has started. NonSerialized keeps Unity from saving an inspector value
    /// over this default.
    /// </summary>
    [System.NonSerialized]
    public long userIdInitialized = -1L;

    /// <summary>
    /// Uses the same -1 sentinel; both cross-promo init methods return early once this differs from
    /// -1.
    /// </summary>
    [System.NonSerialized]
    public long userIdInitializedCrossPromo = -1L;

    [System.NonSerialized]
    public string pluginUserId;

    [System.NonSerialized]
    public string ConfigNumberString;

    [System.NonSerialized]
    public int NotificationId;

    [System.NonSerialized]
    public bool runOngoing;

    [System.NonSerialized]
    public string gameStartedFrom;

    [System.NonSerialized]
    public int stars_start;

    public const string GuiPanelPrefix = "UiCanvas_";
    public const string MULTIPLAYER_TOTAL_DONE = "multiplayer_total_done";
    public const string MULTIPLAYER_WON = "multiplayer_won";
    /// <summary>
    /// Format template filled as chapter, level, placement; for example, 2, 5, 1 gives
    /// "chapter_2_level_5_placement_1".
    /// </summary>
    public const string MULTIPLAYER_WON_DETAIL = "chapter_{0}_level_{1}_placement_{2}";
    public const int AnalyticsMaxStringLength = 950;

    public string GetDeviceId()
    {
        return SystemInfo.deviceUniqueIdentifier;
    }

    private void Awake()
    {
        Debug.Log("Analytics awake: init.");

        // The casts use UnityEngine.Object equality, so a previously destroyed instance compares
        // equal to null and the new component takes over.
        if ((Object)Analytics.Instance != (Object)null)
        {
            // Destroys the duplicate's whole GameObject at once, so Instance keeps pointing at the
            // first component and the duplicate never initializes the wrapper.
            Object.DestroyImmediate((Object)((Component)this).gameObject);
        }
        else
        {
            Analytics.Instance = this;
            ((Object)((Component)this).gameObject).name = "Scripts_Services_Analytics";
            // Without this, the single instance would be destroyed on the next scene load, and
            // Instance would then compare equal to null.
            Object.DontDestroyOnLoad((Object)((Component)this).gameObject);
            this.amplitude = Analytics.AmplitudeWrapper.Instance;
            this.amplitude.init("YOUR_AMPLITUDE_API_KEY", this.GetDeviceId());
            Debug.Log("Analytics awake: end.");
        }
    }

    public void Init(long userId, string pluginUserId)
    {
    }

    [Conditional("FT_NOT_RELEASE")]
    public void InitCrossPromo(long userId, string pluginUserId)
    {
        if (this.userIdInitializedCrossPromo != -1L)
        {
            return;
        }
    }

    /// <summary>
    /// Coroutine that must be started with StartCoroutine. It checks the storage flag once per
    /// frame and reads the device id only after the flag turns true; if the flag never turns true,
    /// it keeps yielding.
    /// </summary>
    private IEnumerator WaitDeviceIdAvailableAndInit(string pluginUserId)
    {
        Debug.LogWarning((object)("CrossPromo Init: waiting device id..."));
        while (!Singleton<BaseUserStorage>.Instance.IsBypassTrackingChecked)
        {
            yield return (object)null;
        }
        // Reads SystemInfo.deviceUniqueIdentifier, the same source the wrapper's getDeviceId uses.
        string deviceId = this.GetDeviceId();
        Debug.LogWarning((object)("CrossPromo Init: checked device: " + deviceId));
        this.InitCrossPromoWithDeviceId(pluginUserId, deviceId);
    }

    private void InitCrossPromoWithDeviceId(string pluginUserId, string deviceId)
    {
        if (this.userIdInitializedCrossPromo != -1L)
        {
            return;
        }
    }

    public void TrySendCrossPromoInstall(Dictionary<string, object> dictConversionData)
    {
    }

    [Conditional("FT_NOT_RELEASE")]
    public void ConsentStatusChanged()
    {
        // Forwards the consent change to NetworkServices.instance, which must already exist when
        // this runs.
        NetworkServices.instance.CheckCrossPromoTrackingOptions();
    }

    [Conditional("FT_NOT_RELEASE")]
    public void CheckCrossPromoTrackingOptions()
    {
    }

    /// <summary>
    /// Gives exactly the same result as Initialized; no separate session flag is checked.
    /// </summary>
    public bool InitializedAndSessionOpen()
    {
        return this.Initialized();
    }

    public bool Initialized()
    {
        return this.userIdInitialized != -1L;
    }

    [Conditional("FT_NOT_RELEASE")]
    public void OnEveryEvent()
    {
    }

    [Conditional("FT_NOT_RELEASE")]
    public void ResumeEventSending()
    {
        this.amplitude.ResumeEventSending();
    }

    /// <summary>
    /// Because this is Conditional, builds without FT_NOT_RELEASE drop every call, so
    /// userIdInitialized stays -1 and Initialized keeps returning false.
    /// </summary>
    [Conditional("FT_NOT_RELEASE")]
    public void StartSession()
    {
        // Records the id only on the first call; later calls keep the first user id even if
        // User.userId has changed.
        if (this.userIdInitialized == -1L)
        {
            this.userIdInitialized = User.userId;
        }
    }

    [Conditional("FT_NOT_RELEASE")]
    public void CloseSession(int durationSeconds, int gamesPlayed)
    {
    }

    [Conditional("FT_NOT_RELEASE")]
    public void FirstInit()
    {
    }

    /// <summary>
    /// Week is the day of the year divided by 7, rounded up. Day 1 and day 7 both give 1, day 8
    /// gives 2, and days 365 and 366 both give 53.
    /// </summary>
    private static int GetWeekNumber(System.DateTime dateTime)
    {
        return (int)System.Math.Ceiling(dateTime.DayOfYear / 7.0);
    }

    /// <summary>
    /// Delegates to the shared wrapper and returns its result.
    /// </summary>
    public bool FlushCachedEvent()
    {
        return this.amplitude.FlushCachedEvent();
    }

    [Conditional("FT_NOT_RELEASE")]
    public void ClearRunValues()
    {
    }

    [Conditional("FT_NOT_RELEASE")]
    public void RunStartClicked(int location_id, int race_id, Enums.PLAYMODE mode)
    {
    }

    [Conditional("FT_NOT_RELEASE")]
    public void ConnectedToServer(int connectTimeMillis, bool registeredNow, bool configLoaded, bool facebookLinked, bool googleLinked)
    {
    }

    [Conditional("FT_NOT_RELEASE")]
    public void AdWatched(AdPlacement adPlacement, AdType adType, bool reward_given)
    {
    }

    [Conditional("FT_NOT_RELEASE")]
    public void AdFailed(AdPlacement adPlacement, AdType adType, int errorCode, string errorMsg)
    {
    }

    private int GetAdAvailable()
    {
        return 0;
    }

    [Conditional("FT_NOT_RELEASE")]
    public void ScreenShown(GUIPANEL guiPanel, GUIPANEL previousPanel, GUIPanelBase panelBase, Enums.PopupType popupType = Enums.PopupType.None, string reasonOverride = null)
    {
    }

    [Conditional("FT_NOT_RELEASE")]
    public void TutorialStepDone(int tutorialStage, int tutorialStep)
    {
    }

    [Conditional("FT_NOT_RELEASE")]
    public void TutorialVideoShown(int guide_id)
    {
    }

    /// <summary>
    /// Each SetUserProperty variant takes a USER_PROPERTY key and a typed value, and is compiled
    /// out like the other Conditional methods.
    /// </summary>
    [Conditional("FT_NOT_RELEASE")]
    public void SetUserPropertyInt(Analytics.USER_PROPERTY property, int value)
    {
    }

    [Conditional("FT_NOT_RELEASE")]
    public void SetUserPropertyIntUnused(Analytics.USER_PROPERTY property, int value)
    {
    }

    [Conditional("FT_NOT_RELEASE")]
    public void SetUserPropertyFloat(Analytics.USER_PROPERTY property, float value)
    {
    }

    [Conditional("FT_NOT_RELEASE")]
    public void SetUserPropertyBool(Analytics.USER_PROPERTY property, bool value)
    {
    }

    [Conditional("FT_NOT_RELEASE")]
    public void SetUserPropertyString(Analytics.USER_PROPERTY property, string value)
    {
    }

    [Conditional("FT_NOT_RELEASE")]
    public void SetUserPropertyStringBypassCache(Analytics.USER_PROPERTY property, string value)
    {
    }

    [Conditional("FT_NOT_RELEASE")]
    public void RunEnded(Enums.PLAYMODE mode, Analytics.GAME_RESULT gameResult, int location_id, int race_id)
    {
    }

    [Conditional("FT_NOT_RELEASE")]
    public void CurrencyGained(int amount, Analytics.CURRENCY_SOURCE currencySource, GLOBALTYPE currencyType)
    {
    }

    [Conditional("FT_NOT_RELEASE")]
    public void RatemePopup(Analytics.RATEME_RESULT result)
    {
    }

    [Conditional("FT_NOT_RELEASE")]
    public void IAP_PurchaseFailed(string pack_id, string reason, string extensionErrorCode, string extensionErrorMessage)
    {
    }

    [Conditional("FT_NOT_RELEASE")]
    public void IAP_PurchaseOk(float priceUsd, float priceLocal, string localCurrencyCode, string pack_id, bool restore, string receipt, bool is_valid, string transaction_id, string purchase_date, string type)
    {
    }

    [Conditional("FT_NOT_RELEASE")]
    public void OfferPopupPressed(string reason, string offer_type, bool triggered, int buy_attempt_count, GUIPANEL fromPanel, GeneralConfigsAsset.IAPPlacement iapPlacement)
    {
    }

    [Conditional("FT_NOT_RELEASE")]
    public void ErrorMessage(int problem_id, string message, string stacktrace, List<string> metadataNames, List<string> metadataStrings)
    {
    }

    [Conditional("FT_NOT_RELEASE")]
    public void SetNotificationsEnabledProperty()
    {
    }

    [Conditional("FT_NOT_RELEASE")]
    public void PopupShown(string type)
    {
    }

    /// <summary>
    /// The Optional attribute lets callers omit extraParams, in which case it arrives as null.
    /// </summary>
    [Conditional("FT_NOT_RELEASE")]
    public void PopupPressed(string type, string result, [Optional] Dictionary<string, object> extraParams)
    {
    }

    [Conditional("FT_NOT_RELEASE")]
    public void LocationUnlocked(int index)
    {
    }

    [Conditional("FT_NOT_RELEASE")]
    public void TicketsLack()
    {
    }

    [Conditional("FT_NOT_RELEASE")]
    public void TicketsRestored(int count, int overfill, Analytics.TICKETS_SINK_SOURCE reason)
    {
    }

    public bool TrackSpammyEvent()
    {
        return false;
    }

    /// <summary>
    /// Plain class rather than a component, so it does not belong to any scene; its single object
    /// is created on first access to Instance.
    /// </summary>
    private class AmplitudeWrapper
    {
        public static Analytics.AmplitudeWrapper instance;
        private bool initialized;

        [System.NonSerialized]
        public Dictionary<string, object> userDataDict;

        [System.NonSerialized]
        private List<Analytics.AmplitudeWrapper.CachedEvent> cachedEventsList;

        /// <summary>
        /// Creates the instance on the first read and returns the same object on every later read.
        /// </summary>
        public static Analytics.AmplitudeWrapper Instance
        {
            get
            {
                if (Analytics.AmplitudeWrapper.instance == null)
                {
                    Analytics.AmplitudeWrapper.instance = new Analytics.AmplitudeWrapper();
                }
                return Analytics.AmplitudeWrapper.instance;
            }
        }
        
        public void init(string apiKey, string userId)
        {
        }

        public void CheckTrackingOptions()
        {
        }

        public void setUserProperty(string key, object value)
        {
        }

        public void setUserPropertyStringBypassCache(string key, string value)
        {
        }

        public void ResumeEventSending()
        {
        }

        public void logEvent(string eventName, Dictionary<string, object> eventProperties)
        {
        }

        public void logEventBypassCache(string eventName, Dictionary<string, object> eventProperties)
        {
        }

        public void logEvent(string eventName)
        {
        }

        /// <summary>
        /// Creates the list on the first cached event, then appends in call order. Only the
        /// dictionary reference is stored, so later changes the caller makes to that dictionary
        /// also show up in the cached entry.
        /// </summary>
        private void CacheEvent(string eventName, Dictionary<string, object> eventProperties)
        {
            if (this.cachedEventsList == null)
            {
                this.cachedEventsList = new List<Analytics.AmplitudeWrapper.CachedEvent>();
            }

            Analytics.AmplitudeWrapper.CachedEvent cachedEvent = new Analytics.AmplitudeWrapper.CachedEvent();
            cachedEvent.name = eventName;
            cachedEvent.paramsDict = eventProperties;
            this.cachedEventsList.Add(cachedEvent);
        }

        public bool FlushCachedEvent()
        {
            return false;
        }

        private void LogEventImpl(string eventName, Dictionary<string, object> eventProperties)
        {
        }

        private void DictConsumed()
        {
        }

        /// <summary>
        /// Returns the same identifier Analytics.GetDeviceId returns, which Awake passes to init.
        /// </summary>
        public string getDeviceId()
        {
            return SystemInfo.deviceUniqueIdentifier;
        }

        /// <summary>
        /// Pairs an event name with its property dictionary while the event waits in
        /// cachedEventsList.
        /// </summary>
        public class CachedEvent
        {
            public string name;
            public Dictionary<string, object> paramsDict;
        }
    }

    /// <summary>
    /// Byte-backed keys numbered from none = 0 upward in declaration order; the 42 members take
    /// values 0 to 41.
    /// </summary>
    public enum USER_PROPERTY : byte
    {
        none,
        uuid,
        app,
        app_version,
        cohort_day,
        cohort_day_number,
        cohort_weekday,
        cohort_week_number,
        cohort_year_number,
        start_version,
        media_source,
        config,
        session,
        days_after_install,
        active_days_after_install,
        device_type,
        appsflyer_id,
        last_time_login,
        push_enabled,
        time_spent_in_game,
        time_spent_in_gameplay,
        money_spent,
        number_of_purchases,
        total_games_played,
        total_races_played,
        total_quests_played,
        ads_watched,
        current_soft_currency,
        total_soft_got,
        total_soft_spent,
        server_connected,
        dev_build,
        subs_active,
        subs_period,
        subs_trial,
        att_status,
        ads_personalized,
        idfa_gaid,
        worlds_unlocked,
        current_energy,
        adjust_campaign_init,
        adjust_campaign_act
    }

    /// <summary>
    /// Outcome passed to RunEnded; none is 0, so an unset value reads as none.
    /// </summary>
    public enum GAME_RESULT : byte
    {
        none,
        died,
        mission_complete,
        mission_failed,
        give_up,
        multiplayer_win,
        out_of_energy
    }

    public enum KEEPRUNNING_POPOUP_RESULT : byte
    {
        none,
        close,
        revive_ads,
        timer_waited,
        revive_used,
        coins_used,
        revice_ads_multiplayer,
        coins_used_multiplayer
    }

    /// <summary>
    /// Source tag passed to CurrencyGained along with the amount and currency type.
    /// </summary>
    public enum CURRENCY_SOURCE : byte
    {
        none,
        free_run_collected,
        multiplayer_actions_done,
        chest,
        mission_reward,
        bought_real_money,
        debug_window,
        login_calendar,
        stunt_score_conversion,
        ad_watched,
        wheel_of_fortune,
        leaderboard,
        run_bonus,
        coins_doubled_with_ad,
        shop_free,
        iap_store_restore,
        single_run_bonus,
        free_run_leaderboard,
        no_ads_double_coins,
        no_ads_double_energy,
        subscription,
        multiplayer_run,
        multiplayer_coins_multiplied,
        no_ads_multiply_coins_multiplayer,
    }

    public enum CURRENCY_SINK : byte
    {
        none,
        unlock_race,
        skip_chest_timer,
        unlock_accessory,
        upgrade_stunt,
        unlock_character,
        continue_run,
        character_customization,
    }

    /// <summary>
    /// Backed by int, unlike the byte-backed enums here; it is the reason passed to
    /// TicketsRestored.
    /// </summary>
    public enum TICKETS_SINK_SOURCE : int
    {
        none,
        play_multiplayer,
        run_distance_training,
        debug_window,
        first_launch,
    }

    /// <summary>
    /// Has no none member, so open is 0 and default(RATEME_RESULT) reads as open.
    /// </summary>
    public enum RATEME_RESULT : byte
    {
        open,
        close,
        rate
    }
}

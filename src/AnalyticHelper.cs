/*
 * Keeps analytics state in static members: a queue of events that arrive before the helper is
 * ready, a dictionary of user properties keyed by the property's enum name, and one shared
 * RuntimeStatistics instance. TrackEvent, SetUserProperties and GetUserProperties each first check
 * a DataCollection flag and do nothing, or return null, when it is off. Events that arrive while
 * isReady is false are queued in arrival order with their parameters. Private helpers derive a
 * week-of-year count and sort the device into phone or tablet from screen size and dpi.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Screen = UnityEngine.Device.Screen;

public class AnalyticHelper
{
    #region References

    /// <summary>
    /// Event kinds numbered 0 to 16 in declaration order; each TrackEvent call names one of them.
    /// </summary>
    public enum EventType
    {
        POPUP_POPUP_SHOWN = 0,                      // 00 EN - POPUP_POPUP_SHOWN
        POPUP_POPUP_PRESSED,                        // 01 EN - POPUP_POPUP_PRESSED
        TUTORIAL_VIDEO_STARTED,                     // 02 EN - TUTORIAL_VIDEO_STARTED
        TUTORIAL_VIDEO_WATCHED,                     // 03 EN - TUTORIAL_VIDEO_WATCHED
        MAIN_SCREEN_SHOWN,                          // 04 EN - MAIN_SCREEN_SHOWN
        GAME_LEVEL_STARTED,                         // 05 EN - GAME_LEVEL_STARTED
        GAME_LEVEL_COMPLETED,                       // 06 EN - GAME_LEVEL_COMPLETED
        GAME_LEVEL_DEATH,                           // 07 EN - GAME_LEVEL_DEATH
        MISSION_NEW_UNLOCKED,                       // 08 EN - MISSION_NEW_UNLOCKED
        CURRENCY_SOFT_GAINED,                       // 09 EN - CURRENCY_SOFT_GAINED
        ADS_AD_STARTED,                             // 10 EN - ADS_AD_STARTED
        ADS_AD_WATCHED,                             // 11 EN - ADS_AD_WATCHED
        ADS_AD_FAILED,                              // 12 EN - ADS_AD_FAILED
        LAUNCH_FIRST_TIME,                          // 13 EN - LAUNCH_FIRST_TIME
        LAUNCH_SESSION_STARTED,                     // 14 EN - LAUNCH_SESSION_STARTED
        LAUNCH_SESSION_COMPLETED,                   // 15 EN - LAUNCH_SESSION_COMPLETED
        INSTALL_PARAMETERS_RECEIVED,                // 16 EN - INSTALL_PARAMETERS_RECEIVED
    };

    /// <summary>
    /// Stored as a byte, which holds all 42 values from 0 to 41; ToString of a value gives its
    /// member name, and that name is the dictionary key.
    /// </summary>
    public enum USER_PROPERTY : byte
    {
        none = 0,                   // NONE
        uuid,                       // 01 ST - ST
        app,                        // 02 EN - EN
        app_version,                // 03 ST - STRING
        cohort_day,                 // 04 ST - STRING
        cohort_day_number,          // 05 EN - NUMBER
        cohort_weekday,             // 06 ST - STRING
        cohort_week_number,         // 07 EN - NUMBER
        cohort_year_number,         // 08 EN - NUMBER
        start_version,              // 09 EN - STRING
        media_source,               // 10 EN - STRING
        campaign,                   // 11 EN - STRING
        af_siteid,                  // 12 EN - STRING
        adset,                      // 13 EN - STRING
        af_ad,                      // 14 EN - STRING
        session,                    // 15 EN - NUMBER
        days_after_install,         // 16 EN - NUMBER
        active_days_after_install,  // 17 EN - NUMBER
        device_type,                // 18 EN - STRING
        time_spent_in_game,         // 19 EN - NUMBER

        idfa_gaid,                  // 20 EN
        adjust_adid_init,           // 21 EN
        adjust_campaign_init,       // 22 EN
        adjust_network_init,        // 23 EN
        adjust_adgroup_init,        // 24 EN
        adjust_creative_init,       // 25 EN
        adjust_trackerName_init,    // 26 EN
        adjust_trackerToken_init,   // 27 EN
        adjust_costAmount_init,     // 28 EN
        adjust_adid_act,            // 29 EN
        adjust_campaign_act,        // 30 EN
        adjust_network_act,         // 31 EN
        adjust_adgroup_act,         // 32 EN
        adjust_creative_act,        // 33 EN
        adjust_trackerName_act,     // 34 EN
        adjust_trackerToken_act,    // 35 EN
        adjust_costAmount_act,      // 36 EN
        total_runs,                 // 37 EN
        missions_completed,         // 38 EN
        total_candies_gained,       // 39 EN
        current_candies,            // 40 EN
        runspeed_fast,              // 41 EN
    }

    /// <summary>
    /// One mutable instance is shared through the static Statistics field, so every caller reads
    /// and writes the same values.
    /// </summary>
    public class RuntimeStatistics
    {
        public string DeathBlockID;
        public string LevelID;
        public string MapID;
        public string Mode;

        public int Attempt;
        public string From;

        public int Stars;
        public int CoinCollected;

        public int Duration;

        public int SaveMeShown = 0;
        public int SaveMeWatched = 0;

        public Analytics.GAME_RESULT Result;
        public float StartedTime;

        public int DeathCount;

        public void Reset()
        {
        }
    }

    #endregion

    #region Statics

    public static RuntimeStatistics Statistics = new();

    /// <summary>
    /// Keys are USER_PROPERTY names as strings and values are any object; there is one entry per
    /// property, and the last write wins.
    /// </summary>
    private static Dictionary<string, object> userProperties = new Dictionary<string, object>();

    /// <summary>
    /// Holds the events that arrived while isReady was false, oldest first.
    /// </summary>
    private static Queue<EventCache> queueEvent = new Queue<EventCache>();

    public static bool isReady = false;

    public class EventCache
    {
        public EventType eventType;
        public object[] param;
    }

    #endregion

    #region TrackEvent

    /// <summary>
    /// Returns at once when S.Analytics.DataCollection is false, so nothing is queued while
    /// collection is off; otherwise, until isReady is set, the call is cached in queueEvent.
    /// </summary>
    public static void TrackEvent(EventType type, params object[] param)
    {
        if (S.Analytics.DataCollection == false)
        {
            return;
        }

        if(isReady == false)
        {
            TrackEventQueue(type, param);
            return;
        }
    }

    private static void TrackEventQueue(EventType type, params object[] param)
    {
        EventCache cache = new EventCache();
        cache.eventType = type;
        cache.param = param;
        queueEvent.Enqueue(cache);
    }

    #endregion

    #region Track Properties

    /// <summary>
    /// Ignores the call when collection is off or the key is one of the blocked ones; otherwise
    /// stores or overwrites the value under the key's name.
    /// </summary>
    public static void SetUserProperties(USER_PROPERTY key, object value)
    {
        if (PlatformSystem.Instance.analytics.DataCollection == false)
        {
            return;
        }

        // not allowed
        if (key == USER_PROPERTY.none || key == USER_PROPERTY.uuid || key == USER_PROPERTY.app || key == USER_PROPERTY.app_version || key == USER_PROPERTY.cohort_day || key == USER_PROPERTY.cohort_weekday || key == USER_PROPERTY.start_version)
        {
            return;
        }
        userProperties[key.ToString()] = value;
    }

    /// <summary>
    /// Returns null in three cases: collection is off, the key is none, or there is no stored
    /// entry; a stored null also reads as null, so callers cannot tell these cases apart.
    /// </summary>
    public static object GetUserProperties(USER_PROPERTY key)
    {
        if (PlatformSystem.Instance.analytics.DataCollection == false)
        {
            return null;
        }

        // not allowed
        if (key == USER_PROPERTY.none)
        {
            return null;
        }

        object value;
        return userProperties.TryGetValue(key.ToString(), out value) ? value : null;
    }

    /// <summary>
    /// Counts the started 7-day spans since 1 January of the same year: Jan 1 00:00 gives 0, Jan 1
    /// 12:00 gives ceil(0.5/7)=1, Jan 8 00:00 gives 1, and Jan 8 12:00 gives 2.
    /// </summary>
    private static int GetWeekNumber(DateTime dateTime)
    {
        DateTime startOfYear = new DateTime(dateTime.Year, 1, 1);
        TimeSpan elapsedTime = dateTime - startOfYear;
        int count = (int)Math.Ceiling(elapsedTime.TotalDays / 7);
        return count;
    }

    /// <summary>
    /// Pixel sizes divided by dpi give inches, which Pythagoras combines; 1080×2400 at 400 dpi
    /// gives 2.7 and 6.0 inches, a 6.58-inch diagonal. Screen.dpi is 0 when Unity cannot read it,
    /// which makes the result infinite.
    /// </summary>
    private static float DeviceDiagonalSizeInInches()
    {
        float screenWidth = Screen.width / Screen.dpi;
        float screenHeight = Screen.height / Screen.dpi;
        float diagonalInches = Mathf.Sqrt(Mathf.Pow(screenWidth, 2) + Mathf.Pow(screenHeight, 2));
    
        return diagonalInches;
    }

    static string GetDeviceType()
    {
        // Long side over short side, with a cast before dividing so the ratio keeps its fraction.
        float aspectRatio = (float)Mathf.Max(Screen.width, Screen.height) / Mathf.Min(Screen.width, Screen.height);
        // Both tests must pass: the 6.58-inch 1080×2400 screen fails on its 2.22 aspect and counts
        // as a phone, while 1620×2160 at 264 dpi (about 10.2 inches, aspect 1.33) counts as a
        // tablet.
        bool isTablet = DeviceDiagonalSizeInInches() > 6.5f && aspectRatio <= 2f;
        return isTablet ? "tablet" : "phone";
    }

    public static void TrackProperties(EventType type)
    {
    }

    #endregion

    #region Cohorts

    static AnalyticHelper()
    {
    }

    #endregion
}

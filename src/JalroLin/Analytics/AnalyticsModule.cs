/*
 * A Unity component that keeps analytics state on one shared instance, reached through the static
 * m_instance field. Static entry points such as IsInitialized and TrackEventDict check that field
 * and forward to the instance, returning false when it is unset. AppsFlyer conversion data is
 * retried on a timer: GotInternetAccess calls ForceUpdateAppsFlyerConvertionData and arms
 * timeCheckAppsFlyer, and Update counts it down and retries once more when it runs out. Queued
 * events in m_eventsToTrack are written out on quit and when a session ends. Screen-size helpers
 * classify the device, and logging only happens when useLogs is set.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace JalroLin.Analytics
{
    public class AnalyticsModule : MonoBehaviour
    {
        protected static string FIRST_LAUNCH;
        protected static string SESSION_START;
        protected static string SESSION_COMPLETED;

        /// <summary>
        /// Shared handle for every static wrapper; the wrappers test it with ReferenceEquals, so
        /// Unity's overloaded null check on destroyed objects is bypassed and only an unassigned
        /// field counts as absent.
        /// </summary>
        public static AnalyticsModule m_instance;

        /// <summary>
        /// Read by IsInitialized and InternalTrackEventDict; while false, both report failure.
        /// </summary>
        protected bool appsFlyerInitialized = false;

        protected AnalyticsAPISettings m_analyticsAPISettings;
        protected AppsflyerCallbacks m_appsFlyerCallbacks;

        internal UserData m_userData;
        protected AUserData m_customUserData;

        protected DateTime m_sessionStartDateTime;
        protected Dictionary<string, object> m_sessionEventData;

        protected TrackEventCacheDataList m_eventsToTrack;

        [NonSerialized]
        public float eventFlushDelay = 20f;

        protected string conversionData;

        public Dictionary<string, object> dictConversionData;

        protected bool eventFlushOngoing = false;

        protected bool sessionOpen = false;

        /// <summary>
        /// Countdown in seconds; zero or below means disarmed, and Update only acts while it is
        /// positive.
        /// </summary>
        [NonSerialized]
        public float timeCheckAppsFlyer = 0f;

        /// <summary>
        /// The leading zero is plain decimal notation, so the cooldown is 20 seconds.
        /// </summary>
        [NonSerialized]
        public float timeCheckAppsFlyerCooldown = 020f;
        public static bool useLogs = false;

        protected const string conversionDataKey = "Analytics_Conversion_Data";

        protected void Update()
        {
            if(timeCheckAppsFlyer > 0f)
            {
                timeCheckAppsFlyer -= Time.deltaTime;

                // Fires once on the frame the countdown crosses zero, e.g. 0.05 left with a
                // deltaTime of 0.1 gives -0.05, and the reset below stops it firing again until it
                // is rearmed.
                if(timeCheckAppsFlyer <= 0f)
                {
                    // Retries when either the SDK flag is false or no conversion data is held,
                    // passing on whatever conversionData currently is, even null or empty.
                    if(!IsInitialized() || string.IsNullOrEmpty(conversionData))                    
                        ForceUpdateAppsFlyerConvertionData(conversionData);
                    
                    timeCheckAppsFlyer = 0f;
                }
            } 
        }

        public static bool IsInitialized()
        {
            if(!object.ReferenceEquals(m_instance, null))
            {
                return m_instance.appsFlyerInitialized;
            }
            else
            {
                return false;
            }
        }

        public virtual void Initialize()
        {
        }

        public void AmplitudeInitialized()
        {
        }

        public void AppsFlyerInitialized()
        {
        }

        public void GotInternetAccess()
        {
            // Same retry test as Update; the timer is then armed regardless, so one more check
            // follows after the cooldown.
            if(!IsInitialized() || string.IsNullOrEmpty(conversionData))           
                ForceUpdateAppsFlyerConvertionData(conversionData);
            
            timeCheckAppsFlyer = timeCheckAppsFlyerCooldown;
        }

        public void AppsFlyerGetAttributionData()
        {
        }

        protected void LoadEventsAndConversionData(bool deserializeOnly = false)
        {
        }

        public void CheckStartupErrors(int maxToPrint = 5)
        {
        }

        public static void ForceUpdateAppsFlyerConvertionData(string convertionData)
        {
        }

        internal void UpdateAppsFlyerConvertionData(string convertionData)
        {
        }

        internal void AppsFlyerConvertionDataError(string error)
        {
        }

        protected void UpdateMutableUserDataOnStartUp()
        {
        }

        protected void OnApplicationPause(bool paused)
        {
            // Only a resume does work: if user data is missing or invalid, stored conversion data
            // and events are reloaded.
            if(paused)
            {
            }
            else
            {
                if(m_userData != null && m_userData.IsValid())
                {
                }
                else
                {
                    // Loads only when null; the base LoadConversionDataValue returns an empty
                    // string, so afterwards conversionData is non-null and is not reloaded on the
                    // next resume.
                    if(conversionData == null)
                        conversionData = LoadConversionDataValue();

                    LoadEventsAndConversionData(true);

                }
            }
        }

        protected void OnApplicationQuit()
        {
            SaveCachedEvents();
        }

        public void SaveCachedEvents(bool writeToDisk = true)
        {
            // If the event list was never loaded, there is nothing to save and the call does
            // nothing.
            if(m_eventsToTrack != null)
            {
                m_eventsToTrack.Save(writeToDisk);
            }
        }

        protected virtual void StartSession(bool cameFromBackground = false)
        {

        }

        protected void EndSession()
        {
        }

        /// <summary>
        /// Subclasses that override this need to keep the save, e.g. by calling base, or queued
        /// events are not written at session end.
        /// </summary>
        protected virtual void EndSessionInternal()
        {
            SaveCachedEvents();
        }

        protected void TrackAllPendingEvents(
          [Optional] string convertionData
          )
        {
        }

        public void ResumeEventSending()
        {
        }

        public static void TrackEvent(string eventName, [Optional] Dictionary<string, object> eventData, [Optional] AUserData customUserData)
        {
        }

        protected void InternalTrackEvent(string eventName, Dictionary<string, object> eventData, DateTime dateTime, AUserData customUserData)
        {
        }

        public static bool TrackEventDict(string eventName, Dictionary<string, object> eventData, Dictionary<string, object> userDataDict)
        {
            bool result;

            if(!object.ReferenceEquals(AnalyticsModule.m_instance, null))
            {
                result = AnalyticsModule.m_instance.InternalTrackEventDict(eventName, eventData, userDataDict);
            }
            else
            {
                result = false;
            }

            return result;
        }

        protected bool InternalTrackEventDict(string eventName, Dictionary<string, object> eventData, Dictionary<string, object> userDataDict)
        {
            bool result;

            // The result depends only on the AppsFlyer flag; the event name and dictionaries are
            // not read here.
            if(!appsFlyerInitialized)
            {
                result = false;
            }
            else
            {
                result = true;
            }
            return result;
        }

        public void DoTrackEvent(string eventName, Dictionary<string, object> userDataDict, Dictionary<string, object> eventData)
        {
        }

        protected void UpdateTimeBasedUserData(DateTime dateTime)
        {
        }

        public virtual string LoadConversionDataValue(
          [Optional] string defaultValue
          )
        {
            // The base version ignores defaultValue and always returns an empty string.
            return "";
        }

        public virtual void SaveConversionDataValue(string value)
        {
        }

        public virtual void SaveEventData(string data, int index)
        {
        }

        public static void SetTrackingEnabled(bool enabled)
        {

        }

        public void InternalSetTrackingEnabled(bool enabled)
        {
        }

        public static void PrintData()
        {

        }

        internal void InternalPrintData()
        {
        }

        public static string GetDeviceType()
        {
            string text = "Phone";
            // Strictly greater than 6.5 inches counts as a tablet; exactly 6.5 stays "Phone".
            if(DeviceDiagonalSizeInInches() > 6.5f)
            {
                text = "Tablet";
            }
            return text;
        }

        public static float DeviceDiagonalSizeInInches()
        {
            // Pixels divided by dots per inch give inches; e.g. 1080x2400 at 400 dpi gives 2.7 and
            // 6.0, and sqrt(7.29 + 36) is about 6.58, so GetDeviceType reports "Tablet". If
            // Screen.dpi is 0, the float division yields infinity, which also counts as a tablet.
            float num = Screen.width / Screen.dpi;
            float result = Screen.height / Screen.dpi;
            result = Mathf.Sqrt(num * num + result * result);
            return result;
        }

        internal static void Log(string text)
        {
            if(AnalyticsModule.useLogs)
            {
                // The prefix is joined with no space, e.g. "[Analytics]started".
                CALVADOR.Diagnostics.DiagnosticsModule.Log("[Analytics]" + text);
            }
        }

        /// <summary>
        /// Calls to this method are omitted unless a conditional symbol named false is defined, so
        /// setting useLogs alone does not produce warnings.
        /// </summary>
        [System.Diagnostics.Conditional("false")]
        internal static void LogWarning(string text)
        {
            if(AnalyticsModule.useLogs)
            {
                CALVADOR.Diagnostics.DiagnosticsModule.LogWarning("[Analytics]" + text);
            }
        }

        public static string StringToStringQuoted(string s)
        {
            // Wraps the text in double quotes without escaping quotes inside it, e.g. abc becomes
            // "abc".
            return $"\"{s}\"";
        }
    }
}

/*
 * Serializable types that queue analytics events for later sending. TrackEventCacheDataList holds
 * the pending events along with saved and sent counters and an error list, under fixed storage key
 * names. TrackEventCacheData is one event, carrying both dictionary and JSON-string forms of its
 * data. The dictionary fields are NonSerialized, so only the name and the JSON strings survive
 * serialization, and after a reload the dictionaries are null until rebuilt.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace JalroLin.Analytics
{
    [Serializable]
    public class TrackEventCacheDataList
    {
        /// <summary>
        /// Fixed storage key names, shared by every list instance because they are static.
        /// </summary>
        private static string eventsToTrackKey = "Analytics_Events_To_Track";
        private static string eventsCountKey = "Analytics_Events_Count";
        private static string eventsSendKey = "Analytics_Events_Send";

        public List<TrackEventCacheData> data;

        public int savedCount;
        public int sendCount;
        public int savedSendCount;

        public List<string> errors;

        public void Add(TrackEventCacheData newData)
        {
        }

        public void Clear()
        {            
        }

        public void Save(bool writeToDisk = true)
        {
        }

        public static TrackEventCacheDataList Load()
        {
            // default of a class type is null, so callers must handle a null list;
            // SaveCachedEvents does this.
            var result = default(TrackEventCacheDataList);

            return result;
        }

        private void AddError(string error)
        {
        }
    }

    [Serializable]
    public struct TrackEventCacheData
    {
        public string eventName;
        public string eventDataJSON;
        public string userDataJSON;

        [NonSerialized]
        public Dictionary<string, object> eventDataDict;

        [NonSerialized]
        public Dictionary<string, object> userDataDict;

        /// <summary>
        /// Encodes both dictionaries to JSON at construction, so the stored strings reflect the
        /// dictionaries as they were at this moment.
        /// </summary>
        public TrackEventCacheData(string eventName, Dictionary<string, object> eventData, Dictionary<string, object> userDataDict)
        {
            this.eventName = eventName;
            this.eventDataDict = eventData;
            this.userDataDict = userDataDict;
            this.eventDataJSON = Encoding.Serialize(this.eventDataDict);
            this.userDataJSON = Encoding.Serialize(this.userDataDict);
        }

        /// <summary>
        /// Used when restoring from stored JSON; the dictionaries stay null.
        /// </summary>
        public TrackEventCacheData(string eventName, string eventDataJSON, string userDataJSON)
        {
            this.eventName = eventName;
            this.eventDataDict = null;
            this.userDataDict = null;
            this.eventDataJSON = eventDataJSON;
            this.userDataJSON = userDataJSON;
        }

        public void Deserialize()
        {
        }

        /// <summary>
        /// Keeps the name and the event dictionary; the user-data dictionary and both JSON strings
        /// start as null.
        /// </summary>
        public TrackEventCacheData(string eventName, Dictionary<string, object> eventData, UserData userData, AUserData customUserData)
        {
            this.eventName = eventName;
            this.eventDataDict = eventData;
            this.userDataDict = null;
            this.eventDataJSON = null;
            this.userDataJSON = null;
        }

        private void Serialize()
        {
        }
    }
}

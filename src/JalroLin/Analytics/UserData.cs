/*
 * Keeps one analytics user record as JSON in PlayerPrefs under a shared static key. CreateNew
 * builds a record from the server manager's identifiers and device info, then saves it right away.
 * Load reads the record back and keeps it only when IsValid passes. ToDict merges both sub-records
 * into one dictionary. The key must be set before any save, load or new-user check.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace JalroLin.Analytics
{
    [System.Serializable]
    public class UserData
    {
        /// <summary>
        /// This field is static, so JsonUtility does not write it into the saved JSON, and every
        /// instance shares the same storage slot.
        /// </summary>
        internal static string playerPrefsKey;
        public long lastTrackedEventDateTime;
        public long lastSessionDateTime;
        public ImmutableUserData immutableUserData;
        public MutableUserData mutableUserData;
        private Dictionary<string, object> userDataDictionary;

        /// <summary>
        /// A zero timestamp or a missing or invalid part makes the record unusable, and Load then
        /// reports failure.
        /// </summary>
        internal bool IsValid()
        {
            return lastTrackedEventDateTime != 0 && lastSessionDateTime != 0 && immutableUserData != null &&
                   immutableUserData.IsValid() && mutableUserData != null && mutableUserData.IsValid();
        }

        internal Dictionary<string, object> ToDict()
        {
            // The dictionary is rebuilt on each call so that keys from an earlier call do not
            // linger; immutable entries go in first, then mutable ones.
            userDataDictionary = new Dictionary<string, object>();
            immutableUserData.Populate(ref userDataDictionary);
            mutableUserData.Populate(ref userDataDictionary);
            return userDataDictionary;
        }

        internal void Save()
        {
            var json = JsonUtility.ToJson(this);
            PlayerPrefs.SetString(UserData.playerPrefsKey, json);
        }

        internal static bool Load(out UserData userData)
        {
            userData = null;
            // A stored string that fails validation gives false and a null result, the same as
            // having no key at all.
            if (PlayerPrefs.HasKey(playerPrefsKey))
            {
                userData = JsonUtility.FromJson<UserData>(PlayerPrefs.GetString(playerPrefsKey));

                if (userData.IsValid())
                {
                    return true;
                }
            }

            userData = null;
            return false;
        }

        public static bool IsNewUser()
        {
            // This only checks that the key exists, so a stored record that fails IsValid still
            // counts as a returning user.
            return PlayerPrefs.HasKey(playerPrefsKey) == false;
        }

        private static UserData CreateNew()
        {
            var storageId = AnalyticsServerManager.Instance.GenerateUserId.Invoke();
            var userAdvertisingId = AnalyticsServerManager.Instance.GetAdvertisingId();

            ImmutableUserData immutableUserData = new ImmutableUserData()
            {
                storeId = storageId, advertisingId = userAdvertisingId, sourceUserId = null
            };

            MutableUserData mutableUserData = new MutableUserData()
            {
                appVersion = Application.version,
                deviceType = SystemInfo.deviceModel,
                activeDaysAfterInstall = 0,
                session = 0,
                timeSpentInGame = 0
            };

            // Both timestamps take the current time, so the fresh record passes IsValid's nonzero
            // checks.
            UserData newUserData = new UserData()
            {
                lastTrackedEventDateTime = AnalyticsServerManager.GetCurrentTime(),
                lastSessionDateTime = AnalyticsServerManager.GetCurrentTime(),
                immutableUserData = immutableUserData,
                mutableUserData = mutableUserData,
                userDataDictionary = null
            };

            // The record is saved immediately so that IsNewUser returns false on the next check.
            newUserData.Save();

            return newUserData;
        }


        public override string ToString()
        {
            return
                $"UserDataState: \nLastTracked: {lastTrackedEventDateTime}; LastSessionDateTime: {lastSessionDateTime};\n" +
                $"Immutable: {immutableUserData}; Mutable: {mutableUserData}";
        }
    }
}

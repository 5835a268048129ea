/*
 * Holds per-user session values that can be checked for usability, written into a parameter
 * dictionary and printed as a short summary.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace JalroLin.Analytics
{
    [System.Serializable]
    public class MutableUserData : AUserData
    {
        public string appVersion;
        public string deviceType;
        public int session;
        public int activeDaysAfterInstall;
        public int timeSpentInGame;

        /// <summary>
        /// True when appVersion and deviceType are both non-empty, or when session is positive; an
        /// empty deviceType with session 0 gives false, with session 1 true.
        /// </summary>
        internal bool IsValid()
        {
            return (string.IsNullOrEmpty(this.appVersion) || string.IsNullOrEmpty(this.deviceType)) ==
                       false || session > 0;
        }


        public override void Populate(ref Dictionary<string, object> dictionary)
        {
            // The indexer overwrites existing entries with these keys rather than throwing.
            dictionary[ParameterEnum.AppVersion] = appVersion;
            dictionary[ParameterEnum.DeviceType] = deviceType;
            dictionary[ParameterEnum.Session] = session;
            dictionary[ParameterEnum.ActiveDaysAfterInstall] = activeDaysAfterInstall;
            dictionary[ParameterEnum.TimeSpentInGame] = timeSpentInGame;
        }

        public override string ToString()
        {
            // timeSpentInGame is left out of this summary.
            return
                $"AppVersion: {appVersion}; Device Type: {deviceType}; Session: {session}; " +
                $"Days passed: {activeDaysAfterInstall}";
        }
    }
}

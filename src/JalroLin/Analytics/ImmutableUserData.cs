/*
 * Declares two serializable user-data records, both derived from AUserData: one holds conversion
 * data as key and value string lists, the other holds identifiers, cohort day fields and the start
 * version.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace JalroLin.Analytics
{
    [Serializable]
    public class ConvertionData : AUserData
    {
        /// <summary>
        /// Kept as two string lists rather than a dictionary, a form Unity's serializer can store.
        /// </summary>
        public List<string> cachedConvertionDataKeys;
        public List<string> cachedConvertionDataValues;

        internal bool IsValid()
        {
            bool result;

            result = false;


            return result;
        }

        public override void Populate(ref Dictionary<string, object> dictionary)
        {
        }

        public void SetConvertionData(string data)
        {
        }
    }

    [Serializable]
    public class ImmutableUserData : AUserData
    {
        public string appName;
        public string deviceId;

        public string cohortDay;
        public int cohortDayNumber;
        public int cohortYearNumber;

        public string startVersion;
        public string storeId;
        public string advertisingId;
        public string sourceUserId;

        internal bool IsValid()
        {
            bool result;

            result = false;
   

            return result;
        }

        public override void Populate(ref Dictionary<string, object> dictionary)
        {
        }

        public override string ToString()
        {
            // For example, app "A", version "1.0" and device "d1" give
            // Immutable(app:A,version:1.0,deviceId:d1), and a null field prints as empty.
            return string.Format("Immutable(app:{0},version:{1},deviceId:{2})", this.appName, this.startVersion, this.deviceId);
        }
    }
}

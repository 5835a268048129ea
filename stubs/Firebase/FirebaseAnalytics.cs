// Stand-in for the Firebase Unity SDK (Analytics): events are written with Debug.Log, nothing is sent.
using UnityEngine;

namespace Firebase.Analytics
{
    public static partial class FirebaseAnalytics
    {
        public static void LogEvent(string name) => Debug.Log("[Firebase.Analytics] " + name);

        public static void LogEvent(string name, string parameterName, string parameterValue)
            => Debug.Log("[Firebase.Analytics] " + name + " " + parameterName + "=" + parameterValue);
    }
}

using UnityEngine;

namespace Prirarix.Analytics
{
    /// <summary>
    /// Analytics events of the game, written to the log.
    /// </summary>
    public static partial class EventController
    {
        public static void AnalyticsEvent(string eventName, string detail = null)
        {
            Debug.Log(detail == null ? "Analytics: " + eventName : "Analytics: " + eventName + " " + detail);
        }
    }
}

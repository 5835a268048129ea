// Stand-in for the Adjust Unity SDK (com.adjust.sdk; its enums are in src): events are written with Debug.Log, nothing is sent.
using UnityEngine;

namespace com.adjust.sdk
{
    public partial class AdjustEvent
    {
        public string eventToken;
        public AdjustEvent(string eventToken) { this.eventToken = eventToken; }
    }

    public partial class AdjustSessionSuccess
    {
    }

    public partial class AdjustAttribution
    {
    }

    public partial class Adjust : MonoBehaviour
    {
        public static void trackEvent(AdjustEvent adjustEvent) => Debug.Log("[Adjust] trackEvent " + adjustEvent.eventToken);
    }
}

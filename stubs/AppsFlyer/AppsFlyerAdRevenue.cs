// Stand-in for the AppsFlyer ad-revenue connector: revenue is written with Debug.Log, nothing is sent.
using UnityEngine;

public enum AppsFlyerAdRevenueMediationNetworkType { AppsFlyerAdRevenueMediationNetworkTypeIronSource }

public partial class AppsFlyerAdRevenue : MonoBehaviour
{
    public static void logInterAdRevenue(string monetizationNetwork, AppsFlyerAdRevenueMediationNetworkType mediationNetwork, string currency, float revenue)
        => Debug.Log("[AppsFlyerAdRevenue] interstitial " + monetizationNetwork + " " + mediationNetwork + " " + revenue + " " + currency);
}

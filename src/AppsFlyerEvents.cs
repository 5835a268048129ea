/*
 * Writes ad events as tagged lines to the Unity log: a watched ad with its placement, and two rv
 * revenue events, raw and plain, each with placement, source and revenue.
 */
using Prirarix.Base;
using UnityEngine;

public static class AppsFlyerEvents
{
	public static void AdWatched(AdPlacement placement)
	{
		Debug.Log("[AppsFlyer] ad_watched placement=" + placement);
	}

	public static void rvRawAdEvent(string placement, int adSource, float revenue)
	{
		Debug.Log("[AppsFlyer] rv_raw placement=" + placement + " source=" + adSource + " revenue=" + revenue);
	}

	public static void rvAdEvent(string placement, int adSource, float revenue)
	{
		Debug.Log("[AppsFlyer] rv placement=" + placement + " source=" + adSource + " revenue=" + revenue);
	}
}

/*
 * Writes an rv_adRevenue event with its source, placement and revenue to the Unity log.
 */
using UnityEngine;

public static class AnalyticsEvents
{
	public static void rv_adRevenue(int adSource, string placement, float revenue)
	{
		Debug.Log("[Analytics] rv_adRevenue source=" + adSource + " placement=" + placement + " revenue=" + revenue);
	}
}

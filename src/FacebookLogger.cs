/*
 * Writes an rv ad event with its placement, source and revenue to the log.
 */
using UnityEngine;

public static class FacebookLogger
{
	public static void rvAdEvent(string placement, int adSource, float revenue)
	{
		Debug.Log("[Facebook] rv placement=" + placement + " source=" + adSource + " revenue=" + revenue);
	}
}

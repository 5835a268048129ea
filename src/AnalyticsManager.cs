/*
 * A single shared instance turns each analytics event into one line in the Unity log. Every public
 * method formats its arguments as key=value text and hands them to LogEvent, which adds the
 * [Analytics] tag and the event name in front. Nothing is stored or sent anywhere else.
 */
using UnityEngine;

public class AnalyticsManager
{
	public static readonly AnalyticsManager instance = new AnalyticsManager();

	private void LogEvent(string name, string parameters)
	{
		Debug.Log("[Analytics] " + name + " " + parameters);
	}

	/// <summary>
	/// The currency follows the revenue value with no key of its own, so revenue 0.5 with USD gives
	/// "revenue=0.5 USD".
	/// </summary>
	public void ad_impressionRevenue(float revenue, string currency, string network, string adUnit, string placement, string adType, string country)
	{
		LogEvent("ad_impression", "revenue=" + revenue + " " + currency + " network=" + network + " unit=" + adUnit + " placement=" + placement + " type=" + adType + " country=" + country);
	}

	public void gameplay_lowMemory(string info, float systemMemoryMB)
	{
		LogEvent("gameplay_lowMemory", info + " memory=" + systemMemoryMB);
	}

	public void gameplay_isAvgBadPerformance(float backgroundRemaining, string level)
	{
		LogEvent("gameplay_isAvgBadPerformance", "background=" + backgroundRemaining + " level=" + level);
	}

	public void gameplay_isAvgGoodPerformance(float backgroundRemaining, string level)
	{
		LogEvent("gameplay_isAvgGoodPerformance", "background=" + backgroundRemaining + " level=" + level);
	}

	/// <summary>
	/// fps and the render times arrive already formatted as strings; extraText goes last with no
	/// key.
	/// </summary>
	public void gameplay_badPerformance(string fps, string renderTime, string renderTimeLowest, string renderTimeHigh, float backgroundRemaining, int graphicsLevel, string level, string uploadTime, string extraText)
	{
		LogEvent("gameplay_badPerformance", "fps=" + fps + " renderTime=" + renderTime + " lowest=" + renderTimeLowest + " high=" + renderTimeHigh + " background=" + backgroundRemaining + " graphics=" + graphicsLevel + " level=" + level + " time=" + uploadTime + " " + extraText);
	}
}

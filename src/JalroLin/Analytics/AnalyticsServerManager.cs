/*
 * Analytics identity and time helpers: a replaceable user-id generator that makes 32 hex digit
 * GUIDs without hyphens, the device identifier as advertising id, and the current time in Unix
 * seconds (UTC).
 */
using System;
using UnityEngine;

namespace JalroLin.Analytics
{
	public class AnalyticsServerManager
	{
		public static readonly AnalyticsServerManager Instance = new AnalyticsServerManager();

		public Func<string> GenerateUserId = () => Guid.NewGuid().ToString("N");

		public string GetAdvertisingId()
		{
			return SystemInfo.deviceUniqueIdentifier;
		}

		public static long GetCurrentTime()
		{
			return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		}
	}
}

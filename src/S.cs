/// <summary>
/// Shortcut that reads the analytics settings from the PlatformSystem singleton instance.
/// </summary>
public static class S
{
	public static PlatformSystem.AnalyticsSettings Analytics
	{
		get { return PlatformSystem.Instance.analytics; }
	}
}

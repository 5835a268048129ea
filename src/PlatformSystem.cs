/// <summary>
/// Singleton holding analytics settings, with data collection on unless changed.
/// </summary>
public class PlatformSystem
{
	public static readonly PlatformSystem Instance = new PlatformSystem();

	public AnalyticsSettings analytics = new AnalyticsSettings();

	public class AnalyticsSettings
	{
		public bool DataCollection = true;
	}
}

/*
 * Analytics parameter keys as snake_case strings: app version, device type, session, active days
 * since install, and time spent in game.
 */
namespace JalroLin.Analytics
{
	public static class ParameterEnum
	{
		public const string AppVersion = "app_version";
		public const string DeviceType = "device_type";
		public const string Session = "session";
		public const string ActiveDaysAfterInstall = "active_days_after_install";
		public const string TimeSpentInGame = "time_spent_in_game";
	}
}

using Firebase.Analytics;

public static class AdHelper
{
	public static readonly Permission playerAllowBG = new Permission();

	public static void GamePlaySessionEndEvent()
	{
		FirebaseAnalytics.LogEvent("gameplay_session_end");
	}

	// Whether background ads may show to the player.
	public class Permission
	{
		public bool allowed;

		public void Show()
		{
			allowed = true;
		}
	}
}

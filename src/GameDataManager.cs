public static class GameDataManager
{
	// The tutorial waiting to be shown, or -1.
	public static int queuedTutorial = -1;

	public static void ClearQueuedTutorial()
	{
		queuedTutorial = -1;
	}
}

namespace Prirarix
{
	public static class GameData
	{
		// Time.time when the current scene opened.
		public static float TimeOfSceneOpened;
	}
}

public static class UICanvasHandler
{
	// True while the mission interface (the in-run HUD) is shown.
	public static bool playingMissionInterface;
}

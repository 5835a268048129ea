using UnityEngine;

// Menu state that the touch router reads: whether a menu is open, the escape panel, and the mouse buttons driving the mission-area camera.
public static class UIFunctionalityHelper
{
	public static bool showingMenu;
	public static GameObject escapeMenuPanel;
	public static bool missionAreaShown;
	public static bool lmbTouched;
	public static bool pitchingCamera;
	public static bool yawingCamera;

	public static void showMissionArea()
	{
		missionAreaShown = true;
	}
}

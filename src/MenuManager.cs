/*
 * Maps the GUI manager's current panel to a viewport screen: the home, mission and gameplay panels
 * have their own screens, and every other panel gives NONE.
 */
using Prirarix.Base;

public static class MenuManager
{
	// The screen of the panel on top.
	public static ViewPortUI.ViewPortScreens CurrentScreenEnum
	{
		get
		{
			// With no GUIManager instance the panel counts as None, so the getter returns NONE
			// instead of failing.
			switch (GUIManager.instance != null ? GUIManager.instance.currentPanel : GUIPANEL.None)
			{
				case GUIPANEL.UiCanvas_Home:
					return ViewPortUI.ViewPortScreens.MAINMENU;
				case GUIPANEL.UICanvas_Mission:
					return ViewPortUI.ViewPortScreens.MISSIONS;
				case GUIPANEL.UiCanvas_GamePlay:
					return ViewPortUI.ViewPortScreens.GAMEPLAY;
				default:
					return ViewPortUI.ViewPortScreens.NONE;
			}
		}
	}
}

using Prirarix.Base;
using UnityEngine;

// The menu's screens and panels, as the tutorials see them, read from the panel manager.
public static class ViewPortUI
{
	public enum ContainerType
	{
		Screen,
		Panel,
	}

	public enum ViewPortScreens
	{
		NONE,
		MAINMENU,
		MISSIONS,
		GAMEPLAY,
	}

	public class SubPanel
	{
		public Transform panelTransform;
	}

	public static bool CheckIfPanelIsActive()
	{
		return GUIManager.instance != null && GUIManager.instance.currentPanel != GUIPANEL.None;
	}

	public static SubPanel GetCurrentActiveSubPanel()
	{
		GUIPanels manager = GUIManager.instance;
		if (manager == null || manager.openPanels.Count == 0)
		{
			return null;
		}
		return new SubPanel { panelTransform = manager.openPanels[manager.openPanels.Count - 1].transform };
	}
}

/*
 * A coroutine that checks once per frame until the menu scene is loaded, then loads the menu,
 * shows the home panel, logs the state and reports the MainMenuActivated loading step as done.
 */
using System.Collections;
using Prirarix.Base;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class GameCore
{
	public static IEnumerator CheckMainMenu()
	{
		while (!SceneManager.GetSceneByName(Keyword.MENU_SCENE).isLoaded)
			yield return null;
		MainBase._instance.loadMenu();
		GUIManager.instance.ShowPanel(GUIPANEL.UiCanvas_Home);
		Debug.Log("Main menu shown: " + MainBase._instance.gameState + ", " + GUIManager.instance.currentPanel);
		LoadingBase._instance.LoadDone(LoadingBase.LoadProgress.MainMenuActivated);
	}
}

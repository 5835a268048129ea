/*
 * Applies a pending game-state override once, just before the menu loads.
 */
using Prirarix.Base;

public static class SceneLoader
{
	public static void OverridesBeforeMenuIsLoaded()
	{
		Main main = Main.instance;
		if (main.OverrideGameStateOnMenuLoaded != GAMESTATE.None)
		{
			main.SetGameState(main.OverrideGameStateOnMenuLoaded);
			// Reset to None so the override is applied on this load only.
			main.OverrideGameStateOnMenuLoaded = GAMESTATE.None;
		}
	}
}

using Prirarix.Base;

public class UiCanvas_Home : GUIPanel
{
	public bool AllowInput
	{
		get { return !isClosing; }
	}

	// The menu plays its music when shown.
	public override void show()
	{
		AudioSystem.instance.playBackgroundMusic(BackgroundMusic.Menu);
	}

	public override void updateUI(GUIPANELUPDATEACTION updateAction)
	{
	}

	protected override void animatorEventFinished()
	{
		exit();
	}

	// The multiplayer control: a race in an arena of the first qualifier, against its stored ghosts (bots where
	// too few), in the run scene.
	public void MultiplayerClicked()
	{
		SceneSwitcher.currentLoadData.locationId = 0;
		SceneSwitcher.currentLoadData.raceId = ResLoad.instance.multiplayer.GetRandomMultiplayerArenaIndex(0);
		GlobalStats.instance.raceId = (int)MultiplayerMode.Ghosts;
		Prirarix.Task.opponentChoose = OpponentChoose.Ghosts;
		RuntimeStatistics.instance.PlayMode = Enums.PLAYMODE.multiplayer;
		Main.instance.LoadMenuScene(GAMESTATE.RestartMission);
	}
}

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
}

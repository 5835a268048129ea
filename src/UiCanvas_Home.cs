using Prirarix.Base;

public class UiCanvas_Home : GUIPanel
{
	public bool AllowInput
	{
		get { return !isClosing; }
	}

	public override void updateUI(GUIPANELUPDATEACTION updateAction)
	{
	}

	protected override void animatorEventFinished()
	{
		exit();
	}
}

using Prirarix.Base;

public class UiCanvas_GameOver : GUIPanel
{
	public override void updateUI(GUIPANELUPDATEACTION updateAction)
	{
	}

	// Closing the end of run panel goes back to the home panel.
	public override void closeButton_Clicked()
	{
		base.closeButton_Clicked();
		Manager.ShowPanel(GUIPANEL.UiCanvas_Home);
	}

	protected override void animatorEventFinished()
	{
		exit();
	}
}

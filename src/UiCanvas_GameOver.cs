using Prirarix.Base;

public class UiCanvas_GameOver : GUIPanel
{
	// A mission run's result: complete with the stars earned, or failed.
	public MissionCompleteController MissionComplete;
	public MissionFailController MissionFail;

	public override void init(object[] args, AsyncLoad[] linkedLoads)
	{
		if (PlayerData.Instance.GetMissionToPlay() == null)
			return;
		int stars = DataCenter.Instance.missionStars;
		if (stars > 0)
		{
			MissionComplete.gameObject.SetActive(true);
			MissionComplete.Animate(DataCenter.Instance.missionCoins, stars);
		}
		else
		{
			MissionFail.gameObject.SetActive(true);
			MissionFail.Animate(DataCenter.Instance.missionCoins);
		}
	}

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

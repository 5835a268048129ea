using System;
using Prirarix.Base;
using TMPro;

// The continue offer after a death: an ad or coins continue the run; closing it ends the run (LevelController._SaveMeStart).
public class UICanvas_SaveMe : GUIPanel
{
	public TextMeshProUGUI CoinCostText;

	public TextMeshProUGUI MessageText;

	[NonSerialized]
	private bool adRequested;

	public override void show()
	{
		CoinCostText.text = ResLoad.instance.GeneralConfigs.SaveMeCoin.ToString();
	}

	// The ad's reward continues the run (Main.RewardUserWatchingAd); a failure comes back through updateUI.
	public void WatchAdClicked()
	{
		adRequested = true;
		MainBase._instance.WatchAd(AdPlacement.continue_run, AdType.video, "");
	}

	public void PayCoinsClicked()
	{
		if (PlayerData.Save.Coin < ResLoad.instance.GeneralConfigs.SaveMeCoin)
		{
			MessageText.text = LocManager.GetText("txt_not_enough_coins");
			return;
		}
		LevelController.instance.SubstractSaveMeCost();
		LevelController.instance.MainCharacterController.Continue();
	}

	public override void updateUI(GUIPANELUPDATEACTION updateAction)
	{
		if (updateAction == GUIPANELUPDATEACTION.AdAvailibity && adRequested && !MainBase._instance._isAdAvailable)
			MessageText.text = LocManager.GetText("txt_ad_failed");
	}

	protected override void animatorEventFinished()
	{
		exit();
	}
}

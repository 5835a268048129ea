/// <summary>
/// Keeps ten private per-session offer and placement flags. IsOfferPlacementShowedAlready returns
/// false for any placement and MarkOfferPlacementAsShowed changes nothing, so no flag is ever read
/// or set.
/// </summary>
public class SessionStatistics
{
	private bool noAdsOffer;

	private bool heroLeagueOffer;

	private bool keepRunningOffer;

	private bool lawkeeperOffer;

	private bool subscriptionOffer;

	private bool continueRunWithAd_Placement;

	private bool singleRunBonusChar_Placement;

	private bool charactersScrolled_Placement;

	private bool keepRunning_Placement;

	private bool returnToMainMenu_Placement;

	public bool IsOfferPlacementShowedAlready(GeneralConfigsAsset.IAPPlacement placement)
	{
		return default(bool);
	}

	public void MarkOfferPlacementAsShowed(GeneralConfigsAsset.IAPPlacement placement)
	{
	}
}

/// <summary>
/// Singleton that forwards the cross-promo tracking check to Analytics.Instance.
/// </summary>
public class NetworkServices
{
	public static readonly NetworkServices instance = new NetworkServices();

	public void CheckCrossPromoTrackingOptions()
	{
		Analytics.Instance.CheckCrossPromoTrackingOptions();
	}
}

/// <summary>
/// Holds the country of the current store order, empty until something sets it.
/// </summary>
public class IAPManager
{
	public static readonly IAPManager instance = new IAPManager();

	public string currentOrderCountry = "";
}

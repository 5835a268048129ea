/// <summary>
/// Holds one mutable static string, appNameHighPrior, with its initial value.
/// </summary>
public static class ConfigureAds
{
	public static string appNameHighPrior = "adsBundledHighPriority";
}

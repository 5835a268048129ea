/// <summary>
/// Static flag for whether assets load from bundles; false by default.
/// </summary>
public static class RemoteAssets
{
	public static bool assetFromBundles;
}

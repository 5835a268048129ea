/// <summary>
/// Global relay mode, Deactivated until some code sets it.
/// </summary>
public static class MyNetworkController
{
	public enum RelayModes
	{
		Deactivated,
		Activated
	}

	public static RelayModes relayMode = RelayModes.Deactivated;
}

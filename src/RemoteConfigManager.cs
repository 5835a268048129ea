/// <summary>
/// Returns the stored clientConfig text, or "{}" when the read gives null.
/// </summary>
public class RemoteConfigManager
{
	public static readonly RemoteConfigManager instance = new RemoteConfigManager();

	public string getClientConfigNoTimeout()
	{
		return LocalStorage.ReadString("clientConfig") ?? "{}";
	}
}

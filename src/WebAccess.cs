/*
 * Process-wide connection state: fetch flags, a country code, and a session id from a new GUID as
 * 32 hex digits without hyphens.
 */
using UnityEngine;

public class WebAccess
{
	public static readonly WebAccess instance = new WebAccess();

	public bool configFetched;
	public bool configHasTimedOut;
	public string countryCode = "";
	public string wholeSessionId = System.Guid.NewGuid().ToString("N");
	public int gameStartedSinceSignIn;

	public static bool ConnectionAvailable()
	{
		return Application.internetReachability != NetworkReachability.NotReachable;
	}
}

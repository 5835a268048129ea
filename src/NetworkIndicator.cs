/*
 * Reports whether an opening overlay screen is assigned, and logs reconnect requests as warnings
 * without reconnecting.
 */
using UnityEngine;

public class NetworkIndicator : MonoBehaviour
{
	public GameObject beginningGameMainOverlayScreen;

	public bool BeginningGameHasOverlayScreen()
	{
		return beginningGameMainOverlayScreen != null;
	}

	public static void doReconnect(string message, float delay)
	{
		Debug.LogWarning("NetworkIndicator: reconnect in " + delay + " s: " + message);
	}
}

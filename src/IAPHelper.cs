using UnityEngine;

public static class IAPHelper
{
	// Writes the purchase-related values kept in PlayerPrefs to disk.
	public static void SaveExpRelative()
	{
		PlayerPrefs.Save();
	}
}

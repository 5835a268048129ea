/*
 * Reads a PlayerPrefs string, and gives null rather than a default when the key is absent.
 */
using UnityEngine;

public static class LocalStorage
{
	public static string ReadString(string key)
	{
		return PlayerPrefs.HasKey(key) ? PlayerPrefs.GetString(key) : null;
	}
}

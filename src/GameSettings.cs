/*
 * Music and sound switches, on by default; Load reads them from PlayerPrefs, where a stored 1
 * means on and any other value means off.
 */
using UnityEngine;

public static class GameSettings
{
	public static bool MusicOn = true;
	public static bool SoundsOn = true;

	public static void Load()
	{
		MusicOn = PlayerPrefs.GetInt("MusicOn", 1) == 1;
		SoundsOn = PlayerPrefs.GetInt("SoundsOn", 1) == 1;
		Debug.Log("Settings loaded: music " + MusicOn + ", sounds " + SoundsOn);
	}
}

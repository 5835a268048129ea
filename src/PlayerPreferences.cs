/*
 * Typed accessors over Unity PlayerPrefs, reached through the shared Instance. Each get reads its
 * key afresh and falls back to a default when the key is unset.
 */
using UnityEngine;

public class PlayerPreferences
{
	public static readonly PlayerPreferences Instance = new PlayerPreferences();

	public string Language
	{
		get { return PlayerPrefs.GetString("Language", "en"); }
		set { PlayerPrefs.SetString("Language", value); }
	}

	public int ApiLevel
	{
		// Read-only here: nothing in this class writes ApiLevel, so it reads 0 until another
		// writer stores it.
		get { return PlayerPrefs.GetInt("ApiLevel", 0); }
	}

	public string IOS_ATT_Second_Request_Status
	{
		get { return PlayerPrefs.GetString("IOS_ATT_Second_Request_Status", ""); }
		set { PlayerPrefs.SetString("IOS_ATT_Second_Request_Status", value); }
	}

	public string Android_ATT_Second_Request_Status
	{
		get { return PlayerPrefs.GetString("Android_ATT_Second_Request_Status", ""); }
		set { PlayerPrefs.SetString("Android_ATT_Second_Request_Status", value); }
	}
}

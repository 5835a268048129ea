/*
 * Reads ad settings as floats from PlayerPrefs, giving 0 for keys never stored.
 */
using UnityEngine;

public class admetadataprovider_base
{
	public const string DOUBLE_AD_DELAY_TIME_IN_SECONDS = "DOUBLE_AD_DELAY_TIME_IN_SECONDS";

	public static readonly admetadataprovider_base instance = new admetadataprovider_base();

	public float get_Float(string key)
	{
		return PlayerPrefs.GetFloat(key, 0f);
	}
}

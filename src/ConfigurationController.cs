/*
 * Reads two settings from PlayerPrefs on every access: the cohort name, which defaults to
 * "default", and the max interstitial loading delay, which defaults to 0.
 */
using UnityEngine;

public class ConfigurationController
{
	public static readonly ConfigurationController instance = new ConfigurationController();

	public string CurrentCohortName
	{
		get { return PlayerPrefs.GetString("CurrentCohortName", "default"); }
	}

	public float MaxInterstitialLoadingDelay
	{
		get { return PlayerPrefs.GetFloat("MaxInterstitialLoadingDelay", 0f); }
	}
}

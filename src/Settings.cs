/*
 * Scene-level settings that derive from SettingsBase. Awake registers the instance as static
 * singletons and casts the base features asset to FeatureOnOff, which features then returns.
 * Static fields hold revenue estimates per platform and for standalone. Runtime-only fields track
 * plugin state, advertising id and the Firebase app.
 */
using System.Collections;
using I2.Loc;
using UnityEngine;
using UnityEngine.UI;


public class Settings : SettingsBase
{
	/// <summary>
	/// Assigned in Awake, so the last instance to wake is kept.
	/// </summary>
	public static Settings instance { get; private set; }
	public static float MonetizationRevenueEstimateStanadlone_subs;
	public static float MonetizationRevenueEstimateStanadlone_ad;
	public static CurrenciesAsset.CountryRevenueInfo RevenueEstimateAndroid;
	public static CurrenciesAsset.CountryRevenueInfo RevenueEstimateIos;
	public FeatureOnOff features
	{
		get
		{
			return featuresAsset;
		}
	}

	/// <summary>
	/// base.Awake is not called; both instance and _instance are set here directly.
	/// </summary>
	protected override void Awake()
	{
		instance = this;
		_instance = this;
		// The as cast gives null if the base asset is not a FeatureOnOff, and features then
		// returns null.
		featuresAsset = featuresAssetBase as FeatureOnOff;
	}

	private void Start()
	{
	}

	public override IEnumerator InitErrorTrackingPlugins(string pluginUserId, bool justLaunched,
	                                                     JobQueueJobs.IntReference canContinue)
	{
		return null;
	}

	protected override IEnumerator InitPlugins(string pluginUserId, bool justLaunched)
	{
		return null;
	}

	public override void GotInternetAccess(Network.InternetAccessFlags flagsAdded,
	                                       Network.InternetAccessFlags flagsTotal)
	{
	}

	private static void FacebookInitComplete()
	{
	}

	/// <summary>
	/// As written, this returns default(bool), which is false.
	/// </summary>
	public bool CheckAppsFlyerTrackingOptions()
	{
		bool a;
		a = default(bool);
		return a;
	}

	private IEnumerator InitAppsFlyer(long userId, string pluginUserId)
	{
		return null;
	}

	private IEnumerator ReceiveAppsflyerConversionDataAfterTime(float seconds)
	{
		return null;
	}

	protected override void saveDataLoaded_checkUserData(bool justLaunched, bool saveChanged)
	{
	}

	public override void saveDataLoaded(bool justLaunched, bool saveChanged)
	{
	}
    public override void ConsentStatusChanged()
    {
    }


    /// <summary>
    /// NonSerialized keeps these public fields out of Unity serialization, so they start at their
    /// defaults on each run.
    /// </summary>
    [System.NonSerialized]
	public FeatureOnOff featuresAsset;

	[System.NonSerialized]
	public bool appsFlyerInitialized = false,
	            pluginsInitialized = false,
	            waitingAdvertisingId = false;

	[System.NonSerialized]
	public string advertisingId;

	[System.NonSerialized]
	public Firebase.FirebaseApp firebaseApp;
}

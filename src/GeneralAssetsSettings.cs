/*
 * A ScriptableObject asset created from the editor's asset menu that holds project-wide settings:
 * resource and bundle paths, store and SDK identifiers, iOS build entries, ad and purchase
 * timings, legal links and test server addresses. Its only logic builds bundle and menu panel
 * prefab paths from the configured arrays.
 */
using UnityEngine;
using System;

using Prirarix.Base;


[CreateAssetMenu(fileName = "GeneralAssetsSettings", menuName = "ScriptableObjects/GeneralAssetsSettings", order = 1)]
public class GeneralAssetsSettings : ScriptableObject
{
	#region Base Asset Paths

	/// <summary>
	/// A compile-time constant, so changing it needs a rebuild, unlike the inspector fields below.
	/// </summary>
	public const string RootScriptableAssetsPath = "XFiles/";

	#endregion




	#region Asset Bundles Path

	[Header("Only for non git tracked bundles!")]
	public string ResourcesPathMenuPanels;
	public string ResourcesLocationGlobalTypeInfos;
	public string ResourcesLocationLayoutConfigsAsset;

	[Header("git tracked asset bundles =) and prefabs for them")]
	public string[] BundleResourcesPaths;

	#endregion





	#region Unity Editor Asset Menu Panels Path
	public int menuPanelsBundleIndex;

	/// <summary>
	/// Indexes BundleResourcesPaths directly; an index outside the array throws
	/// IndexOutOfRangeException.
	/// </summary>
	public string GetBundleResourcesPath(int index)
	{
		return BundleResourcesPaths[index];
	}

	/// <summary>
	/// Concatenates without a separator, so the bundle path must end with one, e.g. "UI/Panels/"
	/// and a panel whose ToString() is Shop give "UI/Panels/Shop.prefab"; menuPanelsBundleIndex
	/// must be a valid index.
	/// </summary>
	public string GetFullPath_menuPanels(GUIPANEL panel)
	{
		return BundleResourcesPaths[menuPanelsBundleIndex] + panel.ToString() + ".prefab";
	}
	#endregion




	#region Platform info

	public string androidStoreUrl;
	public string iosStoreUrl;
	public string appsFlyerKey;
	public string appsFlyerAppIdAndroid;
	public string appsFlyerAppIdIos;

	/// <summary>
	/// Serializable, so Unity edits and saves it inside this asset; holds per-platform app keys and
	/// numeric id fields.
	/// </summary>
	[Serializable]
	public struct AdjustIdentifiers
	{
		public string adjustAppKey_Android;
		public string adjustAppKey_iOS;

		public long secretId;
		public long secretInfo1;
		public long secretInfo2;
		public long secretInfo3;
		public long secretInfo4;
	}
	public AdjustIdentifiers adjustIdentifiers;

	public string ironSourceKeyAndroid;
	public string ironSourceKeyIOS;
	public string adMobApplicationIdentifierIOS;
	public string[] lSApplicationQueriesSchemes;

	/// <summary>
	/// Key and reason pairs, one per iOS privacy usage entry.
	/// </summary>
	[Serializable]
	public struct NSUsageDescription
	{
		public string usageDescriptionKey;
		public string usageDescriptionReason;
	}
	public NSUsageDescription[] nSUsageDescriptions;

	[Serializable]
	public struct SKAdNetworkIdentifier
	{
		public string networkName;
		public string networkID;
	}
	public SKAdNetworkIdentifier[] sKAdNetworkIdentifiers;


	public bool enableIOSBitcode;

	#endregion





	#region Config

	[Tooltip("Minimum time between ads shown by decrement timer while load of menu")]
	public float delayBetweenAds;

	public float purchaseDelay;

	#endregion





	#region Global Info

	public string ToSLink;
	public string PrivacyPolicyLink;

	#endregion





	#region Network

	public string officeTestServerDns;
	public string officeTestServerLanIp;
	public string officeTestServerLanIpEditor;

	#endregion
}

/*
 * Holds string tokens for ad-watch milestones in a ScriptableObject asset; Instance loads the
 * resource named AdEventToken on first access and caches it for later calls.
 */
using System;
using UnityEngine;

public class AdEventToken : ScriptableObject
{
	private static AdEventToken instance;

	public static AdEventToken Instance
	{
		get
		{
			if (instance == null)
				instance = Resources.Load<AdEventToken>("AdEventToken");
			return instance;
		}
	}

	public Tokens TypeList = new Tokens();

	[Serializable]
	public class Tokens
	{
		public string ADS_FIVE_WATCHED;
		public string ADS_TEN_WATCHED;
		public string ADS_FIFTEEN_WATCHED;
		public string ADS_TWENTY_WATCHED;
		public string ADS_TWENTYFIVE_WATCHED;
		public string ADS_FIFTY_WATCHED;
	}
}

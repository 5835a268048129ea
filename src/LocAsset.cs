using System;
using System.Collections.Generic;

using UnityEngine;

public class LocAsset : ScriptableObject
{
	/// <summary>
	/// Serializable so Unity can store the pairs in the asset and list them in the Inspector.
	/// </summary>
	[Serializable]
	public struct LocPair
	{
		public string key;

		public string value;

		public LocPair(string key, string value)
		{
			this.key = key;
			this.value = value;
		}
	}

	public List<LocPair> EN_Text;

	public void AddText(string[] data)
	{
	}

	private void AddTextPerLang(LocManager.LANGCODE code, string key, string value)
	{
	}
}

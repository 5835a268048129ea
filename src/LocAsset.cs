/*
 * Stores localized text in a ScriptableObject as key/value lists per language; AddText splits one
 * row into a key and its texts, and AddTextPerLang appends each text to the English or Japanese
 * list.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

public class LocAsset : ScriptableObject
{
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

	public List<LocPair> JP_Text;

	public void AddText(string[] data)
	{
		// data[0] is the key, then one text per language in LANGCODE order from EN.
		for (int i = 1; i < data.Length; i++)
			AddTextPerLang((LocManager.LANGCODE)i, data[0], data[i]);
	}

	/// <summary>
	/// Codes other than EN and JP are ignored, and repeated keys are appended again rather than
	/// replaced.
	/// </summary>
	private void AddTextPerLang(LocManager.LANGCODE code, string key, string value)
	{
		if (code == LocManager.LANGCODE.EN)
		{
			// Lists are created on first use.
			if (EN_Text == null)
				EN_Text = new List<LocPair>();
			EN_Text.Add(new LocPair(key, value));
		}
		else if (code == LocManager.LANGCODE.JP)
		{
			if (JP_Text == null)
				JP_Text = new List<LocPair>();
			JP_Text.Add(new LocPair(key, value));
		}
	}
}

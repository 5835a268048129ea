using System;
using UnityEngine;

// Player stats kept in PlayerPrefs under their Types name.
public class StatsSaver
{
	public enum Types
	{
		staminaMaxValue,
	}

	public T Load<T>(Types type)
	{
		string value = PlayerPrefs.GetString("stats_" + type, null);
		return string.IsNullOrEmpty(value) ? default(T) : (T)Convert.ChangeType(value, typeof(T), System.Globalization.CultureInfo.InvariantCulture);
	}
}

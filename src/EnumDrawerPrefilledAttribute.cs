/*
 * Attribute data for an enum drawer: text, a method name and a sort mode, unsorted by default.
 */
using UnityEngine;

public class EnumDrawerPrefilledAttribute : PropertyAttribute
{
	public enum SortMode
	{
		NoSort,
		AlphabeticAscending,
		AlphabeticDescending
	}

	public string text;
	public string methodName;
	public SortMode sortMode = SortMode.NoSort;
}

/*
 * Text helpers for the UI. An item's name is the localized text for item_ followed by its id, and
 * large counts are shortened with K or M. Both use the invariant culture, so digits and the
 * decimal point do not depend on the device locale.
 */
using System.Globalization;

public static class GUILib
{
	public static string GetItemName(int itemId)
	{
		return LocManager.GetText("item_" + itemId.ToString(CultureInfo.InvariantCulture));
	}

	// 950 -> "950", 1500 -> "1.5K", 2000000 -> "2M".
	public static string GetNumberConvert(int number)
	{
		if (number >= 1000000)
		{
			// The format "0.#" keeps at most one decimal and drops it when it is zero, so 1260000
			// gives "1.3M".
			return (number / 1000000f).ToString("0.#", CultureInfo.InvariantCulture) + "M";
		}
		if (number >= 1000)
		{
			return (number / 1000f).ToString("0.#", CultureInfo.InvariantCulture) + "K";
		}
		return number.ToString(CultureInfo.InvariantCulture);
	}
}

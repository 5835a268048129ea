using Prirarix.Database;
using Prirarix.UserDataHandling;

/// <summary>
/// The player's int save values, kept in PlayerPrefs under the value's name.
/// </summary>
public static class IntValueController
{
	private static readonly PlayerPrefsEnum<IntValues> values = new PlayerPrefsEnum<IntValues>();

	public static int GetValue(IntValues intValue)
	{
		return values.GetInt(intValue);
	}

	public static void SetValue(IntValues intValue, int value)
	{
		values.SetInt(intValue, value);
	}
}

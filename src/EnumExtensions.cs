using Il2CppDummyDll;
using Prirarix.UserDataHandling;

/// <summary>
/// Static, so it cannot be instantiated and can hold extension methods.
/// </summary>
[Token(Token = "0x200006B")]
public static class EnumExtensions
{
	/// <summary>
	/// The text of a localisation id, looked up by the id's name.
	/// </summary>
	public static string AsString(this Loc.ID id)
	{
		return LocManager.GetText(id.ToString());
	}

	public static IntValues IntoPoolTimerSaveValue(this Enums.AccessoryType accessoryType)
	{
		return ResLoad.instance.accessoriesAsset.FindAccessory(accessoryType).IntoPoolTimerSaveValue;
	}

	public static int HoursToGoIntoPool(this Enums.AccessoryType accessoryType)
	{
		return ResLoad.instance.accessoriesAsset.FindAccessory(accessoryType).HoursToGoIntoPool;
	}

	public static int Price(this Enums.AccessoryType accessoryType)
	{
		return ResLoad.instance.accessoriesAsset.FindAccessory(accessoryType).UnlockPrice;
	}

	/// <summary>
	/// (equipped choice, colour) save values of each customisation slot of the character. The save
	/// values (IntValues) hold no customisation slots for any character, so the list is empty.
	/// </summary>
	public static (IntValues, IntValues)[] GetCharacterColorSaveValues(this Enums.Character character)
	{
		return new (IntValues, IntValues)[0];
	}
}

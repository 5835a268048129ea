using Prirarix.UserDataHandling;

// A run of consecutive flags starting at a flag: index i is the flag i places after it.
public static class IntValueFlagExtensions
{
	public static bool GetValue(this IntValueFlag first, int index)
	{
		return PlayerDataManager.GetOrCreateInstance.userData.getIntFlag(first + index);
	}

	public static void SetValueTrue(this IntValueFlag first, int index)
	{
		PlayerDataManager.GetOrCreateInstance.userData.setIntFlag(first + index, true);
	}
}

using Prirarix.UserDataHandling;

public static class SaveDataController
{
	/// <summary>
	/// The int save value with that number.
	/// </summary>
	public static int ReadInt(int index)
	{
		return IntValueController.GetValue((IntValues)index);
	}
}

/*
 * Reads and writes boolean flags keyed by IntValueFlag through one static PlayerPrefsEnum that all
 * instances share; SaveToDatabase returns null.
 */
using Prirarix;
using Prirarix.Database;
using Prirarix.UserDataHandling;

public class UserData : UserDataBase
{
	// The flags are kept in PlayerPrefs under the flag's name.
	private static readonly PlayerPrefsEnum<IntValueFlag> flags = new PlayerPrefsEnum<IntValueFlag>();

	public override bool getIntFlag (IntValueFlag flag)
	{
		return flags.GetBool(flag);
	}

	public override void setIntFlag (IntValueFlag flag, bool set)
	{
		flags.SetBool(flag, set);
	}

	public override UpdateSaveData SaveToDatabase (int version = 0, int timestamp = 0, byte[] rawData = null, bool executeAsync = true)
	{
		return null;
	}
}

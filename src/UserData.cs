using Prirarix;
using Prirarix.Database;
using Prirarix.UserDataHandling;

public class UserData : UserDataBase
{
	// Flags are kept in PlayerPrefs, one key per flag, so they hold across starts.
	public override bool getIntFlag (IntValueFlag flag)
	{
		return UnityEngine.PlayerPrefs.GetInt("IntValueFlag." + flag, 0) == 1;
	}

	public override void setIntFlag (IntValueFlag flag, bool set)
	{
		UnityEngine.PlayerPrefs.SetInt("IntValueFlag." + flag, set ? 1 : 0);
	}

	/// <summary>
	/// Returns null for every argument, so callers must handle a null result.
	/// </summary>
	public override UpdateSaveData SaveToDatabase (int version = 0, int timestamp = 0, byte[] rawData = null, bool executeAsync = true)
	{
		return null;
	}
}

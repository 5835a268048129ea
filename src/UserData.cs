using Prirarix;
using Prirarix.Database;
using Prirarix.UserDataHandling;

public class UserData : UserDataBase
{
	/// <summary>
	/// Always reports the flag as unset, whatever flag is asked.
	/// </summary>
	public override bool getIntFlag (IntValueFlag flag)
	{
		return false;
	}

	public override void setIntFlag (IntValueFlag flag, bool set)
	{
	}

	/// <summary>
	/// Returns null for every argument, so callers must handle a null result.
	/// </summary>
	public override UpdateSaveData SaveToDatabase (int version = 0, int timestamp = 0, byte[] rawData = null, bool executeAsync = true)
	{
		return null;
	}
}

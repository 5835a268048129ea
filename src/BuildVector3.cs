/// <summary>
/// Static holder whose init method does nothing when called.
/// </summary>
public static class BuildVector3
{
	public static void init()
	{
	}
}

/// <summary>
/// Holds the user id as a long, starting at -1.
/// </summary>
public static class User
{
	public static long userId = -1L;
}

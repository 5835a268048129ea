/// <summary>
/// Time formatting: a count of seconds becomes minutes and two-digit seconds, with no hour part.
/// </summary>
public static class Functions
{
	// 75 -> "1:15".
	public static string GetSecondsFormatted(int seconds)
	{
		return (seconds / 60).ToString() + ":" + (seconds % 60).ToString("00");
	}
}

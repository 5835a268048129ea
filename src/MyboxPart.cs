/*
 * Per-label lap timing and Unity console logging: a label's first measure returns 0, and each
 * later one returns the milliseconds since that label's previous call.
 */
using System.Collections.Generic;
using System.Diagnostics;

public static class MyboxPart
{
	private static readonly Dictionary<string, Stopwatch> measures = new Dictionary<string, Stopwatch>();

	public static long measure(string label)
	{
		Stopwatch watch;
		if (!measures.TryGetValue(label, out watch))
		{
			watch = Stopwatch.StartNew();
			measures[label] = watch;
		}
		long elapsed = watch.ElapsedMilliseconds;
		watch.Restart();
		return elapsed;
	}

	public static void LogConsole(string message)
	{
		UnityEngine.Debug.Log(message);
	}
}

using System.Threading;
using UnityEngine;

public static class Globals
{
	/// <summary>
	/// Called by worker threads between steps: once they have worked longer than their share of
	/// the frame (fraction of deltaTime, at least minSecondsPerFrame) they give up the CPU for a
	/// moment and start a new share.
	/// </summary>
	public static void Sleep(ref float lastFrameTime, float fractionOfDeltaTimeAllowed, float minSecondsPerFrame)
	{
		float now = Time.realtimeSinceStartup;
		if (now - lastFrameTime < Mathf.Max(Time.deltaTime * fractionOfDeltaTimeAllowed, minSecondsPerFrame))
			return;
		Thread.Sleep(1);
		lastFrameTime = now;
	}
}

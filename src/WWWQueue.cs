/// <summary>
/// Static holder of a Release method that takes a queue callback.
/// </summary>
public static class WWWQueue
{
	public static void Release(JobQueueJobs.MethodCall.Dcallback callback)
	{
	}
}

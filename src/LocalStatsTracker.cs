using System;

public static class LocalStatsTracker
{
	// Called when the local runner reaches first place.
	public static Action ReportFirstPlace;
}

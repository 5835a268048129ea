/*
 * Lets a timeline type start itself through TimelineController with no extra argument.
 */
using UnityEngine.Playables;

public static class TimelineTypeExtensions
{
	public static PlayableDirector Play(this Enums.TimelineType timelineType)
	{
		return TimelineController.PlayTimeline(timelineType, null);
	}
}

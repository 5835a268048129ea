/*
 * Static entry points for timeline playback: PlayTimeline takes a timeline type and a director
 * prefab and returns a PlayableDirector, and TimelineEndEvents is a float-yielding enumerator over
 * that type and director with a delay modifier.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Playables;

public class TimelineController : MonoBehaviour
{
    public static PlayableDirector PlayTimeline(Enums.TimelineType timelineType, GameObject directorPrefab)
    {
        return null;
    }

    private static IEnumerator<float> TimelineEndEvents(Enums.TimelineType timelineType, PlayableDirector director,
        float delayModifier)
    {
        return null;
    }
}

/*
 * Public methods, parameterless or taking a trigger name, for reparenting and moving objects and
 * for setting animator triggers, working on the target and childObject Transforms assigned in the
 * Inspector.
 */
using UnityEngine;

public class TimelineEvents : MonoBehaviour
{
    [Header("Movement")] public Transform target;
    [Header("Child")] public Transform childObject;

    public void SetParentToTarget()
    {
    }

    public void SetParentToRoot()
    {
    }

    public void SetTrigger(string trigger)
    {
    }

    public void SetTriggerForChildren(string trigger)
    {
    }

    public void SetTriggerForAllAnimators(string trigger)
    {
    }

    public void SetObjectToTarget()
    {
    }
}

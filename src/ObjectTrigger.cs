/*
 * Holds a list of one-shot events on an object and fires them when the player comes within a
 * distance or when InvokeEvent receives a matching input ID. Distance events start a coroutine
 * that invokes the UnityEvent after its delay. Events fired either way are removed from the list,
 * and OnEnable returns any entries parked in disabledEvents.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Prirarix.Input;
using UnityEngine;
using UnityEngine.Events;

public class ObjectTrigger : MonoBehaviour
{
	public List<EventInfo> events = new List<EventInfo>();
	private List<EventInfo> disabledEvents;
	[Serializable]
	public struct EventInfo
	{
		public EventCondition condition;
		[Tooltip("None: not used,\nPlayerDistanceSmallerThan: set distance between player and hierarchy transform.\nAll other PlayerDistanceZ: set distance between player Z and hierarchy transform Z.")]
		public float eventParams;
		[Tooltip("Spawn a game object, enable a game object, etc.")]
		public UnityEvent onTrigger;
		[Tooltip("For player controller events. Such as True Jump.")]
		public Prirarix.Input.ID[] onTriggerEvents;
		public float delay;
		public bool removeEventOnTrigger;
	}
	
	private void OnEnable()
	{
		if (disabledEvents == null) return;

		for (int i = 0; i < disabledEvents.Count; i++)
		{
			events.Add(disabledEvents[i]);
		}

		disabledEvents = null;
	}

	private void Update()
	{
		// Walking backwards lets an entry be removed without skipping the next one; the Count
		// check guards against the list shrinking meanwhile.
		for (int i = events.Count - 1; i >= 0 && i < events.Count; i--)
		{
			var eventInfo = events[i];

			switch (eventInfo.condition)
			{
				case EventCondition.None:
					break;
				case EventCondition.PlayerDistanceSmallerThan:
					// With one argument, C# picks the single-parameter overload over the one with
					// omitted optional parameters, so this measures full 3D distance.
					if (PlayerDistanceSmallerThan(eventInfo.eventParams))
					{
						StartCoroutine(Trigger(eventInfo));
						events.Remove(eventInfo);
					}
					break;
				case EventCondition.PlayerDistanceZSmallerThan:
					// Only z is compared here, and x with z in the ZX case below: player (3,5,10)
					// and object (0,0,6) give 4 and 5.
					if (PlayerDistanceSmallerThan(eventInfo.eventParams, false, false))
					{
						StartCoroutine(Trigger(eventInfo));
						events.Remove(eventInfo);
					}
					break;
				case EventCondition.PlayerDistanceZXSmallerThan:
					if (PlayerDistanceSmallerThan(eventInfo.eventParams, true, false))
					{
						StartCoroutine(Trigger(eventInfo));
						events.Remove(eventInfo);
					}
					break;
				default:
					break;
			}
		}
	}

	private IEnumerator Trigger(EventInfo eventInfo)
	{
		yield return new WaitForSeconds(eventInfo.delay);
		if (eventInfo.onTrigger != null)
			eventInfo.onTrigger.Invoke();
	}

	/// <summary>
	/// Fires at once, ignoring delay and condition; i-- rechecks the entry that shifted into the
	/// removed slot.
	/// </summary>
	public void InvokeEvent(ID id)
	{
		for (int i = 0; i < events.Count; i++)
		{
			var e = events[i];
			if (e.onTriggerEvents != null && e.onTriggerEvents.Contains<ID>(id))
			{
				events.Remove(e);
				i--;
				if (e.onTrigger != null)
					e.onTrigger.Invoke();
			}
		}
	}

    private bool PlayerDistanceSmallerThan(float dist)
	{
		if (Prirarix.Task.instance.bodyCharacter == null) return false;

		return Vector3.Distance(Prirarix.Task.instance.bodyCharacter.transform.position, transform.position) < dist;
	}

	/// <summary>
	/// Each axis turned off is zeroed in both points before measuring.
	/// </summary>
	private bool PlayerDistanceSmallerThan(float dist, bool compareX = true, bool compareY = true, bool compareZ = true)
	{
		if (Prirarix.Task.instance.bodyCharacter == null) return false;

		Vector3 
			a = Prirarix.Task.instance.bodyCharacter.transform.position,
			b = transform.position;

		if (compareX == false) a.x = 0;
		if (compareY == false) a.y = 0;
		if (compareZ == false) a.z = 0;

		if (compareX == false) b.x = 0;
		if (compareY == false) b.y = 0;
		if (compareZ == false) b.z = 0;

		return Vector3.Distance(a, b) < dist;
	}

	public enum EventCondition
	{
		None,
		PlayerDistanceSmallerThan,
		PlayerDistanceZSmallerThan,
		PlayerDistanceZXSmallerThan,
	}
}

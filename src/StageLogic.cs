using System.Collections.Generic;
using UnityEngine;

// Stage items of a mission run: the ones collected and the events they reported.
public static class StageLogic
{
	public static readonly List<GameObject> collectedItems = new List<GameObject>();

	public static void StageItemCollected(GameObject item)
	{
		collectedItems.Add(item);
		Debug.Log("Stage item collected: " + item.name);
	}

	public static void StageItemEventTriggered(GameObject item, MissionObject.EventType eventType, StageItemData.Type itemType)
	{
		Debug.Log("Stage item event: " + item.name + " " + eventType + " " + itemType);
	}
}

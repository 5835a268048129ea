using System;
using UnityEngine;

// Item data: the goals of the progress tracks.
public class ItemAssets : MonoBehaviour
{
	public static ItemAssets I { get; private set; }

	public GoalList allGoals = new GoalList();

	private void Awake()
	{
		I = this;
	}

	[Serializable]
	public class GoalList
	{
		public Goal[] goals = new Goal[0];
	}

	[Serializable]
	public class Goal
	{
		public GoalType goalType;
		public int likeCount;
	}
}

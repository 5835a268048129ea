using UnityEngine;

// The trophy road as the login-reward view loads it: the milestones, the player's trophy count and the basic and premium roads.
public class LoginRewardView : MonoBehaviour
{
	public static TrophyGoal[] trophyMilestones = new TrophyGoal[0];
	public static int trophyCount;
	public static bool isRewardShowPending;
	public static RewardRoad TrophyRewardRoad = new RewardRoad();

	// Loads the basic road from ResLoad's trophy road asset; milestones follow its goals.
	public static void LoadTrophyRewardRoad(MonoBehaviour requester)
	{
		TrophyRoadAsset road = ResLoad.instance.trophyRoad;
		TrophyRewardRoad.key1 = road;
		trophyMilestones = new TrophyGoal[road.goals.Length];
		for (int i = 0; i < road.goals.Length; i++)
		{
			trophyMilestones[i] = new TrophyGoal { likeCount = road.goals[i].requiredLikes };
		}
	}

	public class RewardRoad
	{
		public TrophyRoadAsset key1;
		public TrophyRoadAsset key2;

		public int Count
		{
			get { return (key1 != null ? 1 : 0) + (key2 != null ? 1 : 0); }
		}
	}
}

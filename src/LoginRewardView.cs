using System.Collections.Generic;
using Prirarix.Base;
using UnityEngine;

// The trophy road as the login-reward view loads it: the milestones, the player's trophy count and the basic and premium roads.
public class LoginRewardView : MonoBehaviour
{
	public static TrophyGoal[] trophyMilestones = new TrophyGoal[0];
	public static int trophyCount;
	public static bool isRewardShowPending;
	public static RewardRoad TrophyRewardRoad = new RewardRoad();

	// Loads the basic road from ResLoad's trophy road asset; milestones follow its goals, and trophies are the player's likes.
	public static void LoadTrophyRewardRoad(MonoBehaviour requester)
	{
		TrophyRoadAsset road = ResLoad.instance.trophyRoad;
		TrophyRewardRoad.key1 = road;
		trophyMilestones = new TrophyGoal[road.goals.Length];
		for (int i = 0; i < road.goals.Length; i++)
		{
			trophyMilestones[i] = new TrophyGoal { likeCount = road.goals[i].requiredLikes };
		}
		trophyCount = (int)PlayerDataManager.GetOrCreateInstance.userData.LikesGained;
		GiveReachedRewards(road);
	}

	// Each goal reached whose reward is not yet unlocked gives it (its unlock flag), and the rewards given show in the reward panel.
	static void GiveReachedRewards(TrophyRoadAsset road)
	{
		UserData user = PlayerDataManager.GetOrCreateInstance.userData;
		List<UICanvas_TrophyReward.TrophyInfo> given = new List<UICanvas_TrophyReward.TrophyInfo>();
		for (int i = 0; i < road.goals.Length && road.goals[i].requiredLikes <= trophyCount; i++)
		{
			TrophyRoadAsset.Reward reward = road.goals[i].basicReward;
			if (user.getIntFlag(reward.unlockValue)) continue;
			user.setIntFlag(reward.unlockValue, true);
			given.Add(new UICanvas_TrophyReward.TrophyInfo { name = road.GetReward(i).item.value.Type.ToString(), count = reward.rewardCount, sprite = reward.sprite });
		}
		if (given.Count > 0)
		{
			GUIManager.instance.ShowPanel(GUIPANEL.UICanvas_TrophyReward, new object[] { given.ToArray() });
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

using System;
using Prirarix.UserDataHandling;
using UnityEngine;

/// <summary>
/// Derives from Odin's SerializedScriptableObject rather than Unity's ScriptableObject.
/// </summary>
[Serializable]
public class TrophyRoadAsset : SerializedScriptableObject
{
    /// <summary>
    /// Goal is a struct, so make edits through goals[i], not through a local copy.
    /// </summary>
    public Goal[] goals;

    [Serializable]
    public struct Goal
    {
        public int requiredLikes;
        public Reward basicReward;
        public Reward premiumReward;
        [Header("Adaptive_Building")]
        public Enums.TrophyBuildingType building;
        public float buildingHeightOffset;
    }

    [Serializable]
    public struct Reward
    {
        public string name;
        public IntValueFlag unlockValue;
        public Sprite sprite;
        public int rewardCount;
    }

    // The building prefab name of the goal reached at likeCount: premium when the ticket is claimed, unlocked when only unlocked.
    public string GetTrophyPath(int likeCount, bool ticketClaimed, bool ticketUnlocked)
    {
        Goal goal = Array.Find(goals, g => g.requiredLikes == likeCount);
        return goal.building.ToString() + (ticketClaimed ? "_Premium" : ticketUnlocked ? "_Unlocked" : "");
    }

    // The basic reward of a goal as an item (its type named by the reward's name, the image its sprite's, its count), and the goal's likes as the premium milestone.
    public GoalReward GetReward(int goalIndex)
    {
        Goal goal = goals[goalIndex];
        Enum.TryParse(goal.basicReward.name, out Prirarix.Base.GLOBALTYPE type);
        Enum.TryParse(goal.basicReward.sprite != null ? goal.basicReward.sprite.name : null, out ResLoad.Images image);
        return new GoalReward
        {
            premiumPartTrophyMileStone = goal.requiredLikes,
            item = new RewardItem { image = image, value = new Structs.Value(type, goal.basicReward.rewardCount) }
        };
    }

    public struct GoalReward
    {
        public int premiumPartTrophyMileStone;
        public RewardItem item;
    }

    public struct RewardItem
    {
        public ResLoad.Images image;
        public Structs.Value value;
    }

    /// <summary>
    /// Values are set explicitly. Renumbering changes the integer each reward kind maps to.
    /// </summary>
    public enum RewardType
    {
        Coins = 0,
        Tickets = 1,
        Character = 2,
        Accessory = 3,
        Race = 4,
    }
}

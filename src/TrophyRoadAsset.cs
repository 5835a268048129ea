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

using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A mission as the save keeps it: its id, how it unlocks and its reward.
/// </summary>
[Serializable]
public class MissionInfo
{
    [Serializable]
    public class RewardInfo
    {
        public RewardType Type;
        public int Coin;
    }

    private static Dictionary<string, MissionInfo> allMissionByID;

    /// <summary>
    /// The missions of the MissionListings resources, by id (read on first use).
    /// </summary>
    public static Dictionary<string, MissionInfo> AllMissionByID
    {
        get
        {
            if (allMissionByID == null)
            {
                allMissionByID = new Dictionary<string, MissionInfo>();
                foreach (MissionListing listing in Resources.LoadAll<MissionListing>("MissionListings"))
                    if (!string.IsNullOrEmpty(listing.ID))
                        allMissionByID[listing.ID] = new MissionInfo(listing);
            }
            return allMissionByID;
        }
    }

    public string ID;
    public UnlockMethod UnlockMethod;
    public RewardInfo Reward = new RewardInfo();
    public bool Finished;

    public MissionInfo()
    {
    }

    public MissionInfo(MissionListing listing)
    {
        ID = listing.ID;
        UnlockMethod = listing.UnlockMethod;
        Reward = new RewardInfo { Type = RewardType.Coin, Coin = listing.RewardQuantity };
    }

    public bool IsFinished()
    {
        return Finished;
    }
}

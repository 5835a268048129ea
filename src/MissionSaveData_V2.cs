using System.Linq;

/// <summary>
/// Progress of one saved mission: the mission, which stars were reached, unlock and claim state.
/// </summary>
public partial class MissionSaveData_V2
{
    public MissionInfo Mission;
    public bool RewardClaim;
    public bool IsUnlock;
    public bool[] IsFinish = new bool[3];

    public MissionSaveData_V2()
    {
    }

    public MissionSaveData_V2(MissionListing mission)
    {
        Mission = new MissionInfo(mission);
        ID = mission.ID;
    }

    public bool IsFinished()
    {
        return IsFinish.Any(finished => finished);
    }

    public bool IsFinished(int star)
    {
        return star >= 1 && star <= IsFinish.Length && IsFinish[star - 1];
    }

    /// <summary>
    /// The highest star reached, 0 for none.
    /// </summary>
    public int GetStar()
    {
        for (int star = IsFinish.Length; star >= 1; star--)
            if (IsFinish[star - 1])
                return star;
        return 0;
    }

    /// <summary>
    /// What the list shows, from IsUnlock, the stars and RewardClaim: a mission is in progress
    /// until its third star, then cleared, then claimed.
    /// </summary>
    public MissionState GetState()
    {
        int star = GetStar();
        if (!IsUnlock) return MissionState.LOCKED;
        if (star == 0) return MissionState.UNLOCKED;
        if (star < IsFinish.Length) return MissionState.INPROGRESS;
        return RewardClaim ? MissionState.CLAIMED : MissionState.CLEARED;
    }

    public bool ReachMissionGoal()
    {
        return GetStar() >= 1;
    }
}

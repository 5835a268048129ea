using System;

/// <summary>
/// The game's boss configuration as the boss fight reads it: the boss infos loaded by ResLoad, the boss of
/// the current mission, and the lane choice for drops.
/// </summary>
public static partial class GameConfigs
{
    public static float ForceGoToBlockPercent;
    public static Enums.LANE[] BlockLanes = new Enums.LANE[0];

    public static global::BossInfo[] BossInfos => ResLoad.instance.allBossInfo;

    /// <summary>
    /// The task the player is on: the current mission's boss.
    /// </summary>
    public static global::BossInfo LastDoneTask => BossInfo.GetCurrentBossInfo();

    public static partial class BossInfo
    {
        public static global::BossInfo GetBossInfoById(BossName id)
        {
            return Array.Find(BossInfos, info => info.ID == id);
        }

        public static global::BossInfo GetCurrentBossInfo()
        {
            MissionListing mission = LevelController.instance.CurrentMission;
            return Array.Find(BossInfos, info => info.bossName.ToString() == mission.BossInfo);
        }
    }
}

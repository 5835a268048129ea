/*
 * Writes coins, play time and a mission record into the player's save, saves, starts again on the
 * same save directory, and checks that a new player data object reads the same values back.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class SaveTests
{
    [Fact]
    public void PlayerDataSaveReadsBackOnTheNextStart()
    {
        string dir = DatabaseTests.Start("save");
        Host.Step(5);
        Assert.True(File.Exists(Path.Combine(dir, "V2-data.sav")));
        Assert.False(PlayerData.Save.isFirstTimePlaying);
        // A mission that is not in the data: it stands in the catalog as its listing would put it.
        MissionInfo.AllMissionByID["save-test"] = new MissionInfo { ID = "save-test" };
        var mission = new MissionSaveData_V2 { Mission = new MissionInfo { ID = "save-test" }, IsUnlock = true, RewardClaim = true };
        mission.IsFinish[1] = true;
        PlayerData.Save.AllMission.Add(mission);
        PlayerData.Save.Coin = 250;
        PlayerData.Save.TotalPlayTime = 3600000;
        PlayerData.Instance.SaveGame();
        // Kept to show that the restart builds a new player data object instead of reusing this
        // one.
        var first = PlayerData.Instance;

        DatabaseTests.Start("save", again: true);
        Host.Step(5);
        Assert.NotSame(first, PlayerData.Instance);
        Assert.Equal(250, PlayerData.Save.Coin);
        var loaded = PlayerData.Save.AllMission.Find(m => m.Mission.ID == "save-test");
        Assert.Equal(("save-test", 2, true), (loaded.Mission.ID, loaded.GetStar(), loaded.IsUnlock));
        // A range rather than an exact value leaves room for play time counted after the reload.
        Assert.InRange(PlayerData.Save.TotalPlayTime, 3600000, 3700000);
    }
}

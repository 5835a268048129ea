using System;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MissionTests
{
    static GameObject Entry(string id) => GameObject.Find("ScrollingContent/" + id);
    static bool Shown(string path) => GameObject.Find(path) != null;
    static void Send(string command, int frames) { Host.Command(command); Host.Step(frames); }

    // A new save holds the data's campaign missions; lessons start unlocked, a campaign mission locked. A locked
    // entry's open control does nothing; an open one chooses its mission and starts the run, and back home the list opens.
    [Fact]
    public void TheListShowsTheDataMissionsAndAnOpenEntryStartsItsRun()
    {
        DatabaseTests.Start("missions-list");
        Host.Step(120);
        Send("tap MissionButton", 5);
        var content = GameObject.Find("ScrollingContent").transform;
        Assert.Equal(new[] { "M01", "M02", "M03", "M04" }, Enumerable.Range(0, content.childCount).Select(i => content.GetChild(i).name));
        Assert.Equal("txt_mission_m01 Run far", Entry("M01").transform.Find("Title").GetComponent<TMP_Text>().text);
        Assert.Equal((true, false), (Shown("M01/OmnomIcon"), Shown("M01/LockIcon")));
        Assert.Equal((false, true), (Shown("M02/OmnomIcon"), Shown("M02/LockIcon")));
        Assert.True(Shown("M03/OmnomIcon") && Shown("M04/LockIcon"));

        Send("tap M02/MissionOpenBtn", 30);
        Assert.Null(PlayerData.Instance.GetMissionToPlay());
        Assert.False(SceneManager.GetSceneByName("1.RUN").isLoaded);
        Send("tap M01/MissionOpenBtn", 30);
        Assert.Equal("M01", PlayerData.Instance.GetMissionToPlay().ID);
        Assert.Null(PlayerData.Instance.ChosenMission);
        Assert.True(SceneManager.GetSceneByName("1.RUN").isLoaded);
        // Back home, the menu's controls reach the new scene's panels: the list opens again.
        Main.instance.loadMenu("back");
        Host.Step(60);
        Send("tap MissionButton", 5);
        Assert.NotNull(Entry("M01"));
    }

    // A finished mission's claim pays its reward once, with the popup, and the next start shows the same save.
    [Fact]
    public void AClaimPaysOnceAndTheNextStartKeepsStarsUnlocksClaimAndCoins()
    {
        DatabaseTests.Start("missions-claim");
        Host.Step(120);
        // The result a run leaves: the second mission unlocked, played to two stars, its reward not claimed.
        var played = PlayerData.Save.AllMission.Find(m => m.ID == "M02");
        played.IsUnlock = true;
        played.IsFinish[1] = true;
        Send("tap MissionButton", 5);
        Assert.Equal((MissionState.INPROGRESS, "0"), (played.state, GameObject.Find("CoinText").GetComponent<TMP_Text>().text));

        Send("tap M02/MissionClaimBtn", 10);
        Assert.Equal(100, PlayerData.Save.Coin);
        Assert.True(played.RewardClaim);
        Assert.Equal("100", GameObject.Find("ClaimCoinText").GetComponent<TMP_Text>().text);
        Send("tap PopupClaimBtn", 150);
        Assert.Null(GameObject.Find("ClaimRewardPopup(Clone)"));
        Assert.Equal("100", GameObject.Find("CoinText").GetComponent<TMP_Text>().text);
        Send("tap M02/MissionClaimBtn", 10);
        Assert.Equal(100, PlayerData.Save.Coin);
        Assert.Null(GameObject.Find("ClaimRewardPopup(Clone)"));
        // A replay's result that reaches no new star leaves the reward claimed.
        PlayerData.Instance.SetRecentPlayedMission("M02", 2);
        PlayerData.Instance.UpdateAndSaveMissionState();
        Send("tap M02/MissionClaimBtn", 10);
        Assert.Equal(100, PlayerData.Save.Coin);

        DatabaseTests.Start("missions-claim", again: true);
        Host.Step(120);
        Send("tap MissionButton", 5);
        Assert.Equal((100, "100"), (PlayerData.Save.Coin, GameObject.Find("CoinText").GetComponent<TMP_Text>().text));
        var loaded = PlayerData.Save.AllMission.Find(m => m.ID == "M02");
        Assert.Equal((2, true, true), (loaded.CurrentStar, loaded.IsUnlock, loaded.RewardClaim));
        Assert.Equal(new[] { 1f, 1f, 45f / 255 }, new[] { 1, 2, 3 }.Select(i => GameObject.Find("M02/StarsGroup/Star" + i).GetComponent<Image>().color.a));
        Assert.True(Shown("M02/OmnomIcon") && Shown("M04/LockIcon"));
    }

    // Each save adds only the time since the one before.
    [Fact]
    public void PlayTimeIsCountedOnceOverSeveralSaves()
    {
        DatabaseTests.Start("missions-playtime");
        Host.Step(5);
        PlayerData.Save.TotalPlayTime = 0;
        PlayerData.Save.LastTimeEnterGame = DateTime.UtcNow.AddHours(-1);
        PlayerData.Instance.SaveGame();
        PlayerData.Instance.SaveGame();
        Assert.InRange(PlayerData.Save.TotalPlayTime, 3600000, 3660000);
    }
}

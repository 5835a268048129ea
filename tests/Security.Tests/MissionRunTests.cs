using System.Linq;
using Enums;
using Prirarix.Base;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// A mission chosen in the list, played through the run scene to its result, its save, and the boss fight.
public class MissionRunTests
{
    static MainCharacterController Player => LevelController.instance.MainCharacterController;
    static string Text(string name) => GameObject.Find(name).GetComponent<TMP_Text>().text;
    static void Send(string command, int frames) { Host.Command(command); Host.Step(frames); }

    static void Open(string mission, string save, bool again = false)
    {
        DatabaseTests.Start(save, again);
        Host.Step(120);
        Send("tap MissionButton", 5);
        Send("tap " + mission + "/MissionOpenBtn", 60);
    }

    // Frames run until the runner reaches z, or dies.
    static void RunTo(float z)
    {
        for (int i = 0; i < 3000 && Player.transform.position.z < z && Player.BasicRunner.MovementState != MOVEMENTSTATE.Dead; i++) Host.Step(1);
        Assert.True(Player.transform.position.z >= z, "the runner stopped at " + Player.transform.position);
    }

    // Swipes where the run's obstacles (or the boss's traps) call for them, then frames until the run is over; a death
    // first opens the continue offer, which is declined.
    static void Play(params (float z, string swipe)[] swipes)
    {
        foreach (var (z, swipe) in swipes)
        {
            RunTo(z);
            Send("swipe " + swipe, 5);
        }
        for (int i = 0; i < 3000 && SceneManager.GetSceneByName("1.RUN").isLoaded && GUIManager.instance.currentPanel != GUIPANEL.UICanvas_SaveMe; i++) Host.Step(1);
        if (GUIManager.instance.currentPanel == GUIPANEL.UICanvas_SaveMe)
        {
            Assert.Equal(MOVEMENTSTATE.Dead, Player.BasicRunner.MovementState);
            Send("tap SaveMeCloseButton", 1);
        }
        for (int i = 0; i < 3000 && SceneManager.GetSceneByName("1.RUN").isLoaded; i++) Host.Step(1);
        Host.Step(600); // the result panel's animation and coin count
    }

    static MissionSaveData_V2 Saved(string id) => PlayerData.Save.AllMission.Find(m => m.ID == id);

    [Fact]
    public void AMissionPlayedPastItsFirstGoalIsCompletedWithItsStarsSavedAndTheNextUnlocked()
    {
        Open("M01", "mission-complete");
        Assert.Equal(("Run far\nMission", "Distance 100 M"), (Text("MissionTitle"), Text("MissionDetail")));
        int coins = PlayerData.Save.Coin;
        RunTo(40.1f);
        Send("swipe right", 5);
        RunTo(60f);
        Assert.Equal("60 / 100", Text("MissionProgressText"));
        Play((70.1f, "left"), (75f, "left"), (107.1f, "right"), (130.1f, "right"), (163.1f, "left"), (195.1f, "left"));
        // Dead past the first objective (100 m) and short of the second (200 m more): one star.
        Assert.Equal(GUIPANEL.UiCanvas_GameOver, GUIManager.instance.currentPanel);
        Assert.NotNull(GameObject.Find("MissionComplete"));
        Assert.Null(GameObject.Find("MissionFail"));
        // The run's coins and the lesson's one coin, paid once.
        int earned = LevelController.instance.coinCount + 1;
        Assert.Equal((coins + earned, earned.ToString()), (PlayerData.Save.Coin, Text("CompleteCoinText")));
        Assert.Equal((1, true), (Saved("M01").CurrentStar, Saved("M02").IsUnlock));

        DatabaseTests.Start("mission-complete", again: true);
        Host.Step(120);
        Send("tap MissionButton", 5);
        Assert.Equal((1, coins + earned), (Saved("M01").CurrentStar, PlayerData.Save.Coin));
        Assert.Equal(1f, GameObject.Find("M01/StarsGroup/Star1").GetComponent<Image>().color.a);
        Assert.Null(GameObject.Find("M02/LockIcon"));
    }

    // M01's first objective caps the blocks at VeryEasy until 33 m, Easy until 66 m, then Normal; blocks loaded under
    // the Easy cap are LowBarrier only.
    [Fact]
    public void AMissionsObjectiveCapsTheBlocksItsRunLoadsByItsCheckpoints()
    {
        Open("M01", "mission-difficulty");
        Assert.Equal(BlockDifficulty.VeryEasy, LevelController.instance.CurrentMaxBlockDifficulty);
        RunTo(34f);
        Assert.Equal(BlockDifficulty.Easy, LevelController.instance.CurrentMaxBlockDifficulty);
        RunTo(41f);
        Send("swipe up", 5);
        RunTo(61f); // the blocks loaded once the first three are placed
        Assert.Equal("LowBarrier", LevelController.instance.ActiveBlocks.Last().Template.BlockName);
        RunTo(67f);
        Assert.Equal(BlockDifficulty.Normal, LevelController.instance.CurrentMaxBlockDifficulty);
    }

    [Fact]
    public void AMissionEndedBeforeItsFirstGoalFailsAndItsRestartRunsItAgain()
    {
        Open("M01", "mission-fail");
        Play();
        Assert.NotNull(GameObject.Find("MissionFail"));
        Assert.Null(GameObject.Find("MissionComplete"));
        Assert.Equal(("Run far", "5"), (Text("FailTitle"), Text("FailCoinText")));
        Assert.Equal((0, false), (Saved("M01").CurrentStar, Saved("M02").IsUnlock));
        Send("tap MissionRestartButton", 60);
        Assert.Equal("M01", LevelController.instance.CurrentMission.ID);
        Assert.Equal(MOVEMENTSTATE.Running, Player.BasicRunner.MovementState);
        Play();
        Send("tap MissionCloseButton", 2);
        Assert.Equal(GUIPANEL.UiCanvas_Home, GUIManager.instance.currentPanel);
    }

    // M03's objectives are rocket hits on the boss (1, 3, then 5 more), M04's last one the boss's defeat.
    [Fact]
    public void InTheBossFightEachRocketLowersTheHealthBarAndTheLastWinsTheMission()
    {
        Open("M03", "boss-fight");
        RunTo(40f);
        BossController boss = LevelController.instance.bossController;
        Image bar = GameObject.Find("BossHealthBar").GetComponent<Image>();
        Assert.Equal((9, 1f), (boss.BossInfo.CurrentHP, bar.fillAmount));
        Assert.Equal(70f, boss.transform.position.z, 0); // the boss keeps its distance ahead
        RunTo(46f); // a rocket of the first row, at 45, flies to the boss
        Host.Step(70);
        Assert.Equal((8, 8f / 9), (boss.BossInfo.CurrentHP, bar.fillAmount));
        Assert.Equal("Target Enemy", Text("MissionDetail"));
        Play((67.3f, "left"), (95.3f, "right"), (123.1f, "left"), (151.1f, "right"));
        Assert.True(MainGameplayUI.Instance.bossKilled);
        Assert.NotNull(GameObject.Find("MissionComplete"));
        Assert.Equal((3, true), (Saved("M03").CurrentStar, Saved("M04").IsUnlock));
    }

    // The boss drops each trap in the lane it stands in, ahead of the runner; a runner in that lane dies on it.
    [Fact]
    public void ABossTrapFallsInTheBossLaneAndEndsTheRunOfARunnerThere()
    {
        Open("M03", "boss-trap");
        Send("swipe left", 5); // out of the middle lane, where the first trap falls
        BossFightObstacle trap = null;
        for (int i = 0; i < 600 && trap == null; i++)
        {
            Host.Step(1);
            trap = Object.FindObjectOfType<BossFightObstacle>();
        }
        Transform boss = LevelController.instance.bossController.transform;
        Assert.Equal(boss.position.x, trap.transform.position.x);
        Assert.InRange(trap.transform.position.z, Player.transform.position.z + 20f, boss.position.z);
        float lane = trap.transform.position.x;
        Assert.NotEqual(Player.transform.position.x, lane);
        Send("swipe " + (lane < Player.transform.position.x ? "left" : "right"), 5);
        for (int i = 0; i < 600 && Player.BasicRunner.MovementState != MOVEMENTSTATE.Dead; i++) Host.Step(1);
        Assert.Equal(MOVEMENTSTATE.Dead, Player.BasicRunner.MovementState);
        Assert.InRange(Player.transform.position.z, trap.transform.position.z - 2f, trap.transform.position.z);
    }
}

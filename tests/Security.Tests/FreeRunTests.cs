using Enums;
using Prirarix.Base;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// A free run from the home panel's control, through the start's scenes and the site's block data.
public class FreeRunTests
{
    internal static MainCharacterController Player => LevelController.instance.MainCharacterController;
    internal static Transform Runner => Player.transform;
    internal static MOVEMENTSTATE State => Player.BasicRunner.MovementState;

    static AudioSource Sound(string path) => GameObject.Find("AudioSystem/" + path).GetComponent<AudioSource>();

    internal static void StartRun()
    {
        BootTests.Boot(120);
        Host.Command("tap FreeRunButton");
        Host.Step(60);
    }

    // Frames run until the runner reaches z (or dies).
    internal static void RunTo(float z)
    {
        for (int i = 0; i < 2000 && Runner.position.z < z && State != MOVEMENTSTATE.Dead; i++) Host.Step(1);
        Assert.True(Runner.position.z >= z, "the runner stopped at " + Runner.position);
    }

    static void Swipe(string direction)
    {
        Host.Command("swipe " + direction);
        Host.Step(5);
    }

    [Fact]
    public void TheFreeRunControlStartsARunBuiltAheadOfTheRunnerWhichTheCameraFollows()
    {
        StartRun();
        Assert.True(SceneManager.GetSceneByName("1.RUN").isLoaded);
        Assert.Equal(MOVEMENTSTATE.Running, State);
        float z = Runner.position.z;
        Host.Step(30);
        Assert.True(Runner.position.z > z + 3f);
        Assert.Equal(3, LevelController.instance.ActiveBlocks.Count);
        Assert.True(LevelController.instance.LastBlockPosZ() > Runner.position.z + 30f);
        Assert.InRange(Camera.main.transform.position.z, Runner.position.z - 3f, Runner.position.z);
        RunTo(31f); // past the starting block, which is let go
        Host.Step(1);
        Assert.Equal("LowBarrier", LevelController.instance.ActiveBlocks[0].Template.BlockName);
        Assert.Null(GameObject.Find("Level/Start"));
    }

    [Fact]
    public void ASwipeMovesTheRunnerOneLane()
    {
        StartRun();
        Swipe("left");
        Host.Step(20);
        Assert.Equal(0, Player.BasicRunner.CurrentLane);
        Assert.Equal(-2.5f, Runner.position.x);
        Assert.Equal(SWIPETYPE.Left, Player.lastSwipeType);
        Swipe("right");
        Swipe("right");
        Host.Step(20);
        Assert.Equal(2.5f, Runner.position.x);
    }

    [Fact]
    public void AnObstacleEndsTheRunOnTheGameOverPanelWithTheCoinsKept()
    {
        StartRun();
        int coinsBefore = PlayerData.Save.Coin;
        RunTo(40f);
        Assert.Equal(5, LevelController.instance.coinCount); // the starting block's coins, in the middle lane
        Assert.StartsWith("Music_InGame", Sound("Music").clip.name);
        Assert.StartsWith("CollectCoin", Sound("CoinEffect").clip.name);
        Host.Step(60);
        Assert.Equal(MOVEMENTSTATE.Dead, State); // on the low barrier at 45
        Assert.InRange(Runner.position.z, 43f, 45f);
        Assert.StartsWith("SFX_Om_Collision", Sound("Effects/Effect0").clip.name);
        Host.Step(150);
        Assert.Equal(GUIPANEL.UICanvas_SaveMe, GUIManager.instance.currentPanel); // the continue offer, declined
        Host.Command("tap SaveMeCloseButton");
        Host.Step(60);
        Assert.Equal(GUIPANEL.UiCanvas_GameOver, GUIManager.instance.currentPanel);
        Assert.False(SceneManager.GetSceneByName("1.RUN").isLoaded);
        Assert.Equal(coinsBefore + 5, PlayerData.Save.Coin);
        Host.Command("tap GameOverCloseButton");
        Host.Step(2);
        Assert.Equal(GUIPANEL.UiCanvas_Home, GUIManager.instance.currentPanel);
        Host.Command("tap FreeRunButton"); // a second run starts from there
        Host.Step(60);
        Assert.Equal(MOVEMENTSTATE.Running, State);
        Assert.Equal(0, LevelController.instance.coinCount);

        BootTests.Boot(5); // the next start reads the coins back
        Assert.Equal(coinsBefore + 5, PlayerData.Save.Coin);
    }

    [Fact]
    public void AJumpClearsALowBarrierASlideAHighBarAndARampIsWalkedUpAndLeftAtItsEnd()
    {
        StartRun();
        RunTo(41f);
        Swipe("up");
        RunTo(50f); // over the low barrier at 45
        Assert.Equal(MOVEMENTSTATE.Running, State);
        RunTo(75.5f);
        Swipe("down");
        RunTo(82f); // under the high bar at 80
        Assert.NotEqual(MOVEMENTSTATE.Dead, State);

        StartRun();
        RunTo(41f);
        Swipe("up");
        RunTo(55f);
        Swipe("left");
        RunTo(66f);
        Assert.Equal(MOVEMENTSTATE.RampWalk, State); // the ramp in the left lane starts at 64
        Assert.True(Runner.position.y > 0.3f);
        RunTo(74f);
        Assert.Equal(MOVEMENTSTATE.Running, State); // left at its end, 8 further, 2 up
        Assert.Equal(2f, Runner.position.y, 1);
        int coins = LevelController.instance.coinCount;
        RunTo(80f);
        Assert.Equal(coins + 2, LevelController.instance.coinCount); // the coins at the top
    }
}

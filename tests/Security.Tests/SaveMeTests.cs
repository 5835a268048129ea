using System.Threading;
using Enums;
using Prirarix.Base;
using TMPro;
using Unity.Services.Mediation;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The continue offer after a death, through the start's scenes: its ad control, its coin control, its close control.
public class SaveMeTests
{
    static MainCharacterController Player => LevelController.instance.MainCharacterController;
    static MOVEMENTSTATE State => Player.BasicRunner.MovementState;
    static string Message => GameObject.Find("SaveMeMessage").GetComponent<TMP_Text>().text;

    // From the home panel's free run to the offer after the runner hits the low barrier at 45.
    static void DieAndOffer()
    {
        Host.Command("tap FreeRunButton");
        Host.Step(500);
        Assert.Equal(MOVEMENTSTATE.Dead, State);
        Assert.Equal(GUIPANEL.UICanvas_SaveMe, GUIManager.instance.currentPanel);
    }

    static void AssertContinuedPastTheBarrier()
    {
        Host.Step(30);
        Assert.NotEqual(GUIPANEL.UICanvas_SaveMe, GUIManager.instance.currentPanel);
        Assert.Equal(MOVEMENTSTATE.Running, State);
        Assert.True(Player.transform.position.z > 48f, "the runner stopped at " + Player.transform.position);
        Assert.True(SceneManager.GetSceneByName("1.RUN").isLoaded);
    }

    [Fact]
    public void WithNoFillTheAdControlSaysSoAndClosingTheOfferEndsTheRun()
    {
        BootTests.Boot(120);
        DieAndOffer();
        Host.Command("tap SaveMeAdButton");
        Host.Step(2);
        Assert.Equal("No ad available", Message);
        Assert.Null(Main.instance.currentAdToWatch);
        Assert.Equal(MOVEMENTSTATE.Dead, State);
        Host.Command("tap SaveMeCloseButton");
        Host.Step(60);
        Assert.Equal(GUIPANEL.UiCanvas_GameOver, GUIManager.instance.currentPanel);
    }

    [Fact]
    public void AFilledAdContinuesTheRun()
    {
        MediationService.TestFill = true;
        try
        {
            BootTests.Boot(120);
            // The first load is sent 5 s (wall clock) after the ad is set up.
            Thread.Sleep(5500);
            Host.Step(2);
            DieAndOffer();
            Host.Command("tap SaveMeAdButton");
            AssertContinuedPastTheBarrier();
            Thread.Sleep(5500); // the next ad loads once the shown one has closed
            Host.Step(2);
            Assert.True(AdsController.instance.IsRewaredAdAvailable);
        }
        finally { MediationService.TestFill = false; }
    }

    [Fact]
    public void TheCoinControlContinuesTheRunOnlyWithEnoughCoinsAndTakesThem()
    {
        BootTests.Boot(120);
        DieAndOffer();
        PlayerData.Save.Coin = 4; // the offer's cost is 5 (GeneralConfigs SaveMeCoin)
        Host.Command("tap SaveMeCoinButton");
        Host.Step(2);
        Assert.Equal("Not enough coins", Message);
        Assert.Equal(MOVEMENTSTATE.Dead, State);
        PlayerData.Save.Coin = 7;
        Host.Command("tap SaveMeCoinButton");
        AssertContinuedPastTheBarrier();
        Assert.Equal(2, PlayerData.Save.Coin);
        BootTests.Boot(5); // kept in the save
        Assert.Equal(2, PlayerData.Save.Coin);
    }
}

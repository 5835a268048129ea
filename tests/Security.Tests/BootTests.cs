/*
 * Boots the game's first scene under the host and checks the instances, panel, scenes and
 * localised text that the start sets up, as well as a run started from the menu and the return to
 * it. Boot is also used by the other test classes. The assembly attribute turns off parallel test
 * runs, because all tests share the host, the loaded scenes and static instances such as
 * Main.instance.
 */
using System;
using System.IO;
using Prirarix.Base;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class BootTests
{
    // Loads scene 0 as the start does, and runs frames without quitting.
    internal static void Boot(int frames)
    {
        // Every Boot in one process uses the same data folder, so values stored by one boot are
        // read by the next.
        Environment.SetEnvironmentVariable("SECURITY_DATA", Path.Combine(Path.GetTempPath(), "security-tests-" + Environment.ProcessId));
        // The host is reset before the scenes are registered and scene 0 is loaded, so no objects
        // from an earlier test remain.
        Host.Reset();
        Scenes.Register();
        SceneManager.LoadScene(0);
        Host.Step(frames);
    }

    [Fact]
    public void MainBootSetsItsInstancesAndServices()
    {
        Boot(5);
        Assert.NotNull(Main.instance);
        Assert.Same(Main.instance, MainBase._instance);
        Assert.NotNull(Main.instance.RandomGenerator);
        Assert.IsType<RuntimeStatistics>(Main.instance.RuntimeStatisticsBaseValues);
    }

    [Fact]
    public void BootReachesTheMainMenuWithItsPanel()
    {
        Boot(120);
        Assert.Equal(GAMESTATE.MainMenu, MainBase._instance.gameState);
        Assert.Equal(GUIPANEL.UiCanvas_Home, GUIManager.instance.currentPanel);
        // After 120 frames the loading scene has been unloaded and the init scene stays loaded.
        Assert.False(SceneManager.GetSceneByName("InitLoadingScene").isLoaded);
        Assert.True(SceneManager.GetSceneByName("InitScene").isLoaded);
        Assert.Equal("PLAY", GameObject.Find("Title").GetComponent<TMPro.TMP_Text>().text);
    }

    [Fact]
    public void LocalisedTextComesFromTheDataFile()
    {
        Boot(2);
        Assert.Equal("Free run", LocManager.GetText("txt_free_run"));
    }

    [Fact]
    public void GameFlowGoesFromMenuToTheRunAndBackToTheMenu()
    {
        Boot(120);
        // Restarting a mission from the menu must reach the Game state with the run scene loaded
        // after 30 frames.
        Main.instance.LoadMenuScene(GAMESTATE.RestartMission);
        Host.Step(30);
        Assert.Equal(GAMESTATE.Game, MainBase._instance.gameState);
        Assert.True(SceneManager.GetSceneByName("1.RUN").isLoaded);
        // Going back unloads the run scene and restores the menu state and its home panel.
        Main.instance.loadMenu("back");
        Host.Step(30);
        Assert.False(SceneManager.GetSceneByName("1.RUN").isLoaded);
        Assert.Equal(GAMESTATE.MainMenu, MainBase._instance.gameState);
        Assert.Equal(GUIPANEL.UiCanvas_Home, GUIManager.instance.currentPanel);
    }
}

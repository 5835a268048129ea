/*
 * Each test starts the game from scene 0 on a fresh temporary save folder, taps controls by name
 * through Host commands and reads labels, audio sources, camera priorities and save data back from
 * the scene. Tests that check what a start keeps call Start again with the same folder, so the
 * second start reads what the first one wrote. Start sets the SECURITY_DATA variable before
 * resetting the host, registering the scenes and loading, so the folder is in place when the
 * scenes come up.
 */
using System;
using System.IO;
using Prirarix.Base;
using Prirarix.UserDataHandling;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The menus through the start's scenes, each on its own save folder, started again on it where a job keeps something.
public class MenusTests
{
    /// <summary>
    /// A GUID in N format, 32 hex digits with no hyphens, makes each folder name new, so every call
    /// gets an empty save.
    /// </summary>
    static string NewData() => Path.Combine(Path.GetTempPath(), "security-menus-" + Guid.NewGuid().ToString("N"));

    static void Start(string data, int frames)
    {
        Environment.SetEnvironmentVariable("SECURITY_DATA", data);
        Host.Reset();
        Scenes.Register();
        SceneManager.LoadScene(0);
        Host.Step(frames);
    }

    static void Send(string command) { Host.Command(command); Host.Step(1); }
    static string Label(string name) => GameObject.Find(name).GetComponent<TMP_Text>().text;
    static AudioSource Source(string path) => GameObject.Find("AudioSystem/" + path).GetComponent<AudioSource>();
    static int Priority(string name) => GameObject.Find(name).GetComponent<Cinemachine.CinemachineVirtualCamera>().Priority;

    [Fact]
    public void SettingsTurnTheMusicOffAndSwitchTheLanguageAndTheNextStartKeepsBoth()
    {
        string data = NewData();
        Start(data, 120);
        // The first visit shows a tutorial over the home panel; tapping it clears the way to the
        // settings button.
        Send("tap TutorialCanvas");
        Assert.True(Source("Music").isPlaying);
        Send("tap SettingsButton");
        Assert.Equal(GUIPANEL.UiCanvas_Settings, GUIManager.instance.currentPanel);
        Send("tap MusicToggle");
        Send("tap Language_Japanese");
        Send("tap SettingsCloseButton");
        Assert.False(Source("Music").isPlaying);
        Assert.Equal("プレイ", Label("Title"));
        Assert.Equal("設定", Label("SettingsLabel"));

        // Same folder, new start: the music setting and the Japanese labels must come back from
        // the save.
        Start(data, 120);
        Assert.False(GameSettings.MusicOn);
        Assert.False(Source("Music").isPlaying);
        Assert.Equal("プレイ", Label("Title"));
        Send("tap SettingsButton");
        Assert.False(GameObject.Find("MusicToggle").GetComponent<Toggle>().isOn);
        Assert.True(GameObject.Find("SoundsToggle").GetComponent<Toggle>().isOn);
        Assert.Equal("LanguageSelected", GameObject.Find("Language_Japanese").GetComponent<Image>().sprite.name);
        Send("tap Language_English");
        Send("tap SettingsCloseButton");
        Assert.Equal("PLAY", Label("Title"));
    }

    // The menu plays its music; a new music fades over to its own clip; coins climb the coin bank; the sounds toggle silences effects.
    [Fact]
    public void TheMenuPlaysItsMusicAndEffectsPlayUntilSoundsAreTurnedOff()
    {
        Start(NewData(), 120);
        AudioSource music = Source("Music");
        Assert.True(music.isPlaying);
        Assert.StartsWith("Music_MainMenu_0", music.clip.name);
        AudioSystem.instance.playBackgroundMusic(BackgroundMusic.In_Game_Theme_1);
        Host.Step(60);
        Assert.True(music.isPlaying);
        Assert.StartsWith("Music_InGame_0", music.clip.name);

        // Two coin sounds in a row move the coin source to its second clip.
        AudioSystem.instance.playCoinCollecting();
        AudioSystem.instance.playCoinCollecting();
        Assert.Equal("CollectCoin2", Source("CoinEffect").clip.name);
        AudioSystem.instance.playEffectClip(AudioEffectClips.SFX_Om_Collision_01, false);
        // An effect plays on the first effect source; the next effect would go to Effect1.
        Assert.Equal("SFX_Om_Collision_01", Source("Effects/Effect0").clip.name);

        Send("tap TutorialCanvas");
        Send("tap SettingsButton");
        Send("tap SoundsToggle");
        AudioSystem.instance.playEffectClip(AudioEffectClips.SFX_Om_Collision_02, true);
        // With sounds off, the next effect leaves Effect1's clip unset, and the choice is stored
        // in PlayerPrefs as 0; the default of 1 keeps a missing key from passing.
        Assert.Null(Source("Effects/Effect1").clip);
        Assert.Equal(0, PlayerPrefs.GetInt("SoundsOn", 1));
    }

    // Goals the likes reach give their rewards (unlock flags) once, shown in the reward panel; the indicator follows the progress.
    [Fact]
    public void TheTrophyRoadOpensAndGivesTheRewardsOfReachedGoalsOnce()
    {
        string data = NewData();
        Start(data, 120);
        Send("tap TutorialCanvas");
        // Set after the tutorial is gone and before the trophy road opens, so the opening sees 150
        // likes.
        PlayerDataManager.GetOrCreateInstance.userData.LikesGained = 150;
        Assert.Null(GameObject.Find("TrophyRoad(Clone)"));
        Send("tap TrophyButton");
        Host.Step(30);
        Assert.NotNull(GameObject.Find("TrophyRoad(Clone)"));
        Assert.Equal(GUIPANEL.UICanvas_TrophyReward, GUIManager.instance.currentPanel);
        // One of the two landscape cameras is raised to priority 11; Max accepts whichever of them
        // it is.
        Assert.Equal(11, Math.Max(Priority("LandscapeCamera"), Priority("LandscapeCameraAlt")));
        // 150 likes reach two goals: two rewards in the layout, two unlock flags set, and the next
        // character still locked.
        Assert.Equal(2, GameObject.Find("RewardLayout").transform.childCount);
        UserData user = PlayerDataManager.GetOrCreateInstance.userData;
        Assert.True(user.getIntFlag(IntValueFlag.Character_OmNelleUnlocked));
        Assert.True(user.getIntFlag(IntValueFlag.Accessory_CapeUnlocked));
        Assert.False(user.getIntFlag(IntValueFlag.Character_TechKidUnlocked));
        float indicator = GameObject.Find("ProgressIndicator").transform.localPosition.x;
        Assert.True(indicator > 1400f);
        // The indicator keeps moving after 30 more frames, so it is animated toward the progress
        // rather than placed there at once.
        Host.Step(30);
        Assert.True(GameObject.Find("ProgressIndicator").transform.localPosition.x > indicator);
        Send("tap TrophyRewardCloseButton");
        Send("tap TrophyCloseButton");
        Assert.Null(GameObject.Find("TrophyRoad(Clone)"));
        Assert.Equal(GUIPANEL.UiCanvas_Home, GUIManager.instance.currentPanel);

        // On the same save with the same likes, the reward panel does not open, so rewards already
        // given are not given again.
        Start(data, 120);
        PlayerDataManager.GetOrCreateInstance.userData.LikesGained = 150;
        Send("tap TrophyButton");
        Host.Step(30);
        Assert.NotNull(GameObject.Find("TrophyRoad(Clone)"));
        Assert.Equal(GUIPANEL.UiCanvas_Home, GUIManager.instance.currentPanel);
    }

    [Fact]
    public void MenuTutorialsShowOnTheFirstVisitsGoOnATapAndNotAgainOnTheNextStart()
    {
        string data = NewData();
        Start(data, 120);
        Assert.Equal("Tap here to pick a mission", Label("TutorialLabel"));
        Send("tap TutorialCanvas");
        Assert.Null(GameObject.Find("TutorialCanvas"));
        Send("tap SettingsButton");
        Assert.Null(GameObject.Find("TutorialCanvas"));
        Send("tap SettingsCloseButton");
        Send("tap MissionButton");
        Assert.Equal("Finish missions to earn coins", Label("TutorialLabel"));
        Send("tap TutorialCanvas");
        Assert.Null(GameObject.Find("TutorialCanvas"));

        // The next start on the same folder shows neither tutorial, on the home panel or in the
        // missions.
        Start(data, 120);
        Assert.Equal(GUIPANEL.UiCanvas_Home, GUIManager.instance.currentPanel);
        Assert.Null(GameObject.Find("TutorialCanvas"));
        Send("tap MissionButton");
        Assert.Null(GameObject.Find("TutorialCanvas"));
    }
}

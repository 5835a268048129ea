/*
 * The tests drive a free run through FreeRunTests' shared helpers and check, frame by frame, what
 * the HUD, the player's skills, LevelController and scene objects show at given track positions.
 * Each test begins with StartRun, moves the runner with RunTo to a z position and sends input
 * through Host commands. It then reads state back by finding scene objects by name. Positions such
 * as 25 or 45 are where the track's pickups and obstacles lie, so the assertions depend on that
 * layout.
 */
using Enums;
using Prirarix.Base;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// What happens in a free run beyond running: the HUD, power-ups and stamina, likes and emoji, stumbles and drops,
// props and their triggers; through the start's scenes and the site's block data.
public class InRunTests
{
    static MainCharacterController Player => FreeRunTests.Player;
    static Transform Runner => FreeRunTests.Runner;
    static MOVEMENTSTATE State => FreeRunTests.State;
    static void StartRun() => FreeRunTests.StartRun();
    static void RunTo(float z) => FreeRunTests.RunTo(z);

    static void Command(string command)
    {
        Host.Command(command);
        Host.Step(5);
    }

    /// <summary>
    /// GameObject.Find returns only active objects, so this throws a NullReferenceException when
    /// the named text object is missing or inactive.
    /// </summary>
    static string Text(string name) => GameObject.Find(name).GetComponent<TMP_Text>().text;

    static bool Active(string name) => GameObject.Find(name) != null;

    [Fact]
    public void TheHudShowsTheCoinsTakenAsTheyAreTaken()
    {
        StartRun();
        Assert.Equal(GUIPANEL.UiCanvas_GamePlay, GUIManager.instance.currentPanel);
        RunTo(6f);
        Assert.Equal("0", Text("CoinCountText"));
        RunTo(12f);
        Assert.Equal("2", Text("CoinCountText")); // the coins at 8 and 11
        RunTo(21f);
        Assert.Equal("5", Text("CoinCountText"));
        Assert.Equal(5, LevelController.instance.coinCount);
        // A free run has no race, so the race position text stays at -1.
        Assert.Equal("-1", Text("RacePosText"));
    }

    [Fact]
    public void ASpeedBoostTakenIsUsedByThePowerUpControlAndRunsOut()
    {
        StartRun();
        RunTo(25f); // the speed boost in the middle lane at 25
        // The pickup's clone is gone once taken, and the boost waits as the selected skill until
        // the power-up control is tapped.
        Assert.False(Active("Collectable_SpeedBoost(Clone)"));
        Assert.Equal(LaneObjectType.Collectable_SpeedBoost, LevelController.instance.playerSkills.selectedSkill);
        Assert.False(Active("SpeedBoostLevel"));
        Host.Command("tap PowerupButton");
        Host.Step(2);
        Assert.True(Active("SpeedBoostLevel"));
        Assert.Equal(12f, Player.RunSpeed); // 8 and half of it
        float z = Runner.position.z;
        Host.Step(60);
        // At 12 units a second, 60 frames should cover about 12 units of track when each step is a
        // sixtieth of a second; the range allows half a unit either way.
        Assert.InRange(Runner.position.z - z, 11.5f, 12.5f);
        RunTo(47f); // through the low barrier at 45 while boosting
        Assert.Equal(MOVEMENTSTATE.Running, State);
        Host.Step(120);
        Assert.False(Active("SpeedBoostLevel")); // 3 s of boost
        Assert.Equal(8f, Player.RunSpeed);
        Assert.Equal(LaneObjectType.None, LevelController.instance.playerSkills.selectedSkill);
    }

    [Fact]
    public void AMagnetPullsTheLanesCoinsInAndDoubleCoinsDoubleThem()
    {
        StartRun();
        Command("swipe right");
        RunTo(25f); // the magnet in the right lane
        Host.Command("tap PowerupButton");
        RunTo(30f);
        // Taken by child index before the magnet reaches it; the index relies on the order of
        // LowBarrier's lane objects.
        Transform coin = GameObject.Find("LowBarrier/LaneObjects").transform.GetChild(4); // the coin at 43
        RunTo(32f);
        Assert.True(coin.position.z < 42f, "the coin stayed at " + coin.position);
        RunTo(52f);
        Assert.Equal(4, LevelController.instance.coinCount);

        // A fresh run; the count of 8 below holds only if the coins start again from zero.
        StartRun();
        Command("swipe left");
        RunTo(25f); // double coins in the left lane
        Host.Command("tap PowerupButton");
        // After taking the double coins in the left lane, two right swipes move the runner two
        // lanes over before the coins at 40 to 49.
        Command("swipe right");
        Command("swipe right");
        RunTo(50f);
        Assert.Equal(8, LevelController.instance.coinCount); // the four coins at 40 to 49, worth two each
        Assert.Equal("8", Text("CoinCountText"));
    }

    [Fact]
    public void StaminaPassesThroughTheLevelsForwardersToTheHudBar()
    {
        StartRun();
        Image bar = GameObject.Find("SkillsCanvas").GetComponent<UIManager>().staminaBarFill;
        Assert.Equal(1f, bar.fillAmount);
        LevelController.instance.ConsumeStamina(0.4f, true);
        Assert.True(Active("Stamina"));
        // The third argument compares to three decimal places, so float rounding in 1 minus 0.4
        // does not fail the check.
        Assert.Equal(0.6f, bar.fillAmount, 3);
        LevelController.instance.AddStamina(0.2f, true);
        Assert.Equal(0.8f, bar.fillAmount, 3);
        // Adding 1 at 0.8 would give 1.8, so this shows stamina is capped at 1.
        LevelController.instance.AddStamina(1f, true);
        Assert.Equal(1f, LevelController.instance.playerSkills.Stamina);
        LevelController.instance.ConsumeStamina(0.5f, false); // a ghost's stamina is not the player's
        Assert.Equal(1f, LevelController.instance.playerSkills.Stamina);
    }

    [Fact]
    public void AJumpTheLikesAssetNamesBringsAnEmojiBurstWithTheActionsName()
    {
        StartRun();
        // Taken as a baseline, since the sent list may already hold entries when the run starts.
        int sent = NetworkLogic.instance.likesEmojisSent.Count;
        RunTo(41f);
        Command("swipe up");
        Assert.Equal(MOVEMENTSTATE.Jumping, State);
        Assert.Null(GameObject.Find("Particle_Emoji(Clone)"));
        RunTo(50f); // landed past the low barrier at 45
        Host.Step(5);
        Assert.Equal("Nice jump!", Text("ActionText"));
        int like = GameObject.Find("Emojis/Like").GetComponent<ParticleSystem>().particleCount;
        int fire = GameObject.Find("Emojis/Fire").GetComponent<ParticleSystem>().particleCount;
        Assert.True(like > 0 && like == fire, "like " + like + ", fire " + fire);
        Assert.Equal(0, GameObject.Find("Emojis/Clap").GetComponent<ParticleSystem>().particleCount);
        // The count grows by the Like particles alone, not Like plus Fire, though both bursts are
        // the same size.
        Assert.Equal(sent + like, NetworkLogic.instance.likesEmojisSent.Count); // one send per emoji
        sent = NetworkLogic.instance.likesEmojisSent.Count;
        Command("swipe up"); // a second jump brings its own burst
        RunTo(60f);
        Host.Step(5);
        Assert.True(NetworkLogic.instance.likesEmojisSent.Count > sent);
    }

    [Fact]
    public void ASideHitStumblesTheRunnerBackAndAHoleDropsItOutOfTheRun()
    {
        StartRun();
        Command("swipe right");
        RunTo(42.4f);
        Command("swipe left"); // into the side of the low barrier at 45
        Host.Step(10);
        Assert.Equal(MOVEMENTSTATE.Stumble, State);
        Assert.Equal(2, Player.BasicRunner.CurrentLane);
        // The blocked swipe leaves the runner in lane 2 at x 2.5 instead of moving it left.
        Assert.Equal(2.5f, Runner.position.x);
        Assert.True(Player.BasicRunner.speedFactor < 1f, "speed " + Player.BasicRunner.speedFactor);
        RunTo(52f);
        Assert.Equal(MOVEMENTSTATE.Running, State);
        Assert.Equal(1f, Player.BasicRunner.speedFactor);

        StartRun();
        RunTo(41f);
        Command("swipe up");
        RunTo(75.5f);
        Command("swipe down");
        RunTo(84.5f); // under the high bar at 80, onto the hole at 85
        Assert.Equal(MOVEMENTSTATE.Dropping, State);
        Host.Step(30);
        Assert.Equal(MOVEMENTSTATE.Dead, State);
        // After 30 more frames the runner has fallen below y -3 and the hole is recorded as the
        // reason of death.
        Assert.True(Runner.position.y < -3f);
        Assert.Equal(LevelController.ReasonOfDeath_Hole, LevelController.instance.reasonOfDeath);
        Host.Step(150);
        Command("tap SaveMeCloseButton"); // the continue offer, declined
        Host.Step(60);
        Assert.Equal(GUIPANEL.UiCanvas_GameOver, GUIManager.instance.currentPanel);
    }

    [Fact]
    public void APropStandsWhereItsTemplatePutsItAndItsTriggerFiresAsTheRunnerNears()
    {
        StartRun();
        Transform prop = GameObject.Find("LowBarrier/Props/Prop_Downtown_1_Sidebuilding_Window(Clone)").transform;
        // The template's position, 90 degree turn and doubled scale are applied as given, and its
        // shadow child starts inactive.
        Assert.Equal(new Vector3(-6f, 0f, 50f), prop.position);
        Assert.Equal(90f, prop.eulerAngles.y, 3);
        Assert.Equal(Vector3.one * 2f, prop.localScale);
        Assert.False(prop.Find("Shadow").gameObject.activeSelf);
        ParticleSystem lights = prop.Find("Lights").GetComponent<ParticleSystem>();
        // At 39 the prop at z 50 is 11 away, outside the trigger's reach; at 41 it is 9 away, and
        // one more frame lets the lights start.
        RunTo(39f);
        Assert.False(lights.isPlaying);
        RunTo(41f); // within 10 of it along the track
        Host.Step(1);
        Assert.True(lights.isPlaying);
    }
}

using System;
using System.Threading;
using Prirarix.Base;
using Prirarix.Database;
using TMPro;
using UnityEngine;
using Xunit;

// The ghost race from the home panel's multiplayer control, on a fresh store: the lobby, the race, the podium,
// and the player's run stored and raced as a ghost next time.
public class GhostRaceTests
{
    class EnableCounter : MonoBehaviour { public int enables; void OnEnable() => enables++; }
    static GUIPANEL Panel => GUIManager.instance == null ? GUIPANEL.None : GUIManager.instance.currentPanel; // none before the menu scene, or once it went

    // Frames run (a race's take a few hundred), each giving the store's worker a moment for its jobs.
    static void StepUntil(Func<bool> condition)
    {
        for (int i = 0; i < 3000 && !condition(); i++)
        {
            Thread.Sleep(1);
            Host.Step(1);
        }
        Assert.True(condition(), "frames ran out");
    }
    static string Text(string name) => GameObject.Find(name).GetComponent<TMP_Text>()?.text ?? GameObject.Find(name).GetComponent<UnityEngine.UI.Text>().text;

    // Races from the home panel to the podium and closes it after its wait, back home.
    static void Race()
    {
        Host.Command("tap Button_Menu_Multiplayer");
        StepUntil(() => Panel == GUIPANEL.UiCanvas_MultiplayerLobby);
        StepUntil(() => LevelController.instance.RunStarted);
        StepUntil(() => Panel == GUIPANEL.UiCanvas_MultiplayerPodiumScreen);
    }

    static void ClosePodium()
    {
        Host.Step(300);
        Host.Command("tap PodiumCloseButton");
        StepUntil(() => Panel == GUIPANEL.UiCanvas_Home);
    }

    static void FreshStart(string name)
    {
        DatabaseTests.Start(name);
        DatabaseTests.WaitForStore();
        StepUntil(() => Panel == GUIPANEL.UiCanvas_Home);
    }

    [Fact]
    public void ARaceOnAnEmptyStoreRunsAgainstBotsToThePodium()
    {
        FreshStart("race-bots");
        Host.Command("tap Button_Menu_Multiplayer");
        StepUntil(() => Panel == GUIPANEL.UiCanvas_MultiplayerLobby);
        Assert.Equal("3", Text("LobbyTargetText")); // the qualifier's target place
        StepUntil(() => LevelController.instance.RunStarted);
        Assert.Equal(OpponentChoose.Bots, Prirarix.Task.opponentChoose); // no stored run to race
        Assert.Null(GameObject.Find("Ghost1"));
        var restarts = Elements.instance.xText.gameObject.AddComponent<EnableCounter>();
        Host.Step(60);
        Assert.True(restarts.enables < 10, restarts.enables + " restarts"); // once per change of place, not each frame
        foreach (string bot in new[] { "Bot1", "Bot2", "Bot3" })
            Assert.True(GameObject.Find(bot).transform.position.z > 3f, bot + " runs");
        Assert.EndsWith("/4", Text("RacePlaceText"));
        StepUntil(() => Panel == GUIPANEL.UiCanvas_MultiplayerPodiumScreen);
        var placements = LevelController.instance.multiplayerController.placements;
        Assert.Equal(4, placements.Count);
        Assert.True(placements[0].runEnded); // finished ones first, in the order they crossed the line
        for (int i = 1; i < placements.Count && placements[i].runEnded; i++)
            Assert.True(placements[i - 1].runEndedTime <= placements[i].runEndedTime);
        int place = placements.IndexOf(PlayerData.Instance.bodyController) + 1;
        Assert.Equal(place + "/4", Text("RacePlaceText"));
        Assert.Equal("1. " + placements[0].name.Replace("(Clone)", ""), Text("PodiumPlacement1"));
        ClosePodium();
        Assert.Equal(Enums.PLAYMODE.None, RuntimeStatistics.instance.PlayMode); // the next run is a free one
        var seedVersion = DatabaseTests.Run(new DatabaseBase.JobReadString { read = true, statement = "SELECT value FROM keyValDevice WHERE key = '" + (int)Database.KeyValueDevice.GhostDataSeedVersion + "';" });
        Assert.Equal(ResLoad.instance.multiplayer.seedGhostDataVersion.ToString(), seedVersion.value); // the seeds went in once
    }

    [Fact]
    public void AFinishedRaceIsStoredAndTheNextRaceRunsItAsAGhost()
    {
        FreshStart("race-ghost");
        Race();
        float raceTime = PlayerData.Instance.bodyController.runEndedTime;
        ClosePodium();
        var stored = DatabaseTests.Run(new ListGhostData { arenaId = 0, spot = 0, qualifierId = 0, minDistance = 0, maxDistance = 1000, maxCount = 10 });
        Assert.Equal(40, Assert.Single(stored.results).distance);
        var count = DatabaseTests.Run(new CountGhostData { raceId = 0, locationId = 0 });
        Assert.Equal(new[] { new CountGhostData.SpotCount(0, 1) }, count.spots);

        Host.Step(130000); // the next race starts past 2^31 microseconds of play
        Race();
        Assert.Equal(OpponentChoose.Ghosts, Prirarix.Task.opponentChoose);
        var ghost = GameObject.Find("Ghost1").GetComponent<GhostPlaybackController>();
        Assert.Equal(-2.5f, ghost.transform.position.x); // spot 0, the left lane
        Assert.Equal(40, ghost.MyDataReader.metaData.runLength);
        Assert.True(ghost.runEnded);
        Assert.Equal(raceTime, ghost.runEndedTime, 1); // it finished in the recorded time
        Assert.Equal(2, LevelController.instance.multiplayerController.placements.Count);
        ClosePodium();
        // This run came from spot 1, the first no ghost took.
        Assert.Single(DatabaseTests.Run(new ListGhostData { arenaId = 0, spot = 1, qualifierId = 0, minDistance = 0, maxDistance = 1000, maxCount = 10 }).results);
    }

    // A ghost's body as a race builds it, without a runner beside it.
    [Fact]
    public void AGhostsBodyBouncesWithoutARunnerAndLatchesItsFinishOnce()
    {
        Host.Reset();
        var ghost = new GameObject("Ghost").AddComponent<GhostPlaybackController>();
        new GameObject("Model").AddComponent<Animator>().transform.SetParent(ghost.transform, false);
        ghost.Settings = new BasicRunnerController.BasicRunnerSettings { MovementSpeed = 6f };
        ghost.rotoTransform = new GameObject("Roto").transform;
        var bounce = new BounceLandState(Enums.MOVEMENTSTATE.BounceLand, null, ghost);
        bounce.OnStateEnter();
        Assert.True(bounce.InProgress);
        bounce.OnStateExit();
        ghost.finishlineEventIsPlaying = true;
        ghost.SimulatePlayback(0.02f);
        Assert.True(ghost.finishlineReached);
        ghost.EnableMovementStateFlag(GhostPlaybackController.MovementStateFlags.OutOfStamina);
        ghost.SimulatePlayback(0.02f);
        Assert.True(ghost.CheckMovementStateFlag(GhostPlaybackController.MovementStateFlags.OutOfStamina)); // a finished ghost stays out of stamina
    }

    // With every arena used, the pick goes to an arena among the least raced whose unique spots are near the fewest.
    [Fact]
    public async System.Threading.Tasks.Task WithEveryArenaUsedTheNextArenaIsPicked()
    {
        var multiplayer = ScriptableObject.CreateInstance<Multiplayer>();
        var arenas = new[] {
            new Multiplayer.Arena { Used = true, blocks = new Enums.BlockIdentifier[1], nonSeedDataGhostCount = 0, nonSeedDataGhostUniqueSpotsCount = 10 },
            new Multiplayer.Arena { Used = true, blocks = new Enums.BlockIdentifier[1], nonSeedDataGhostCount = 5, nonSeedDataGhostUniqueSpotsCount = 4 },
        };
        multiplayer.Qualifiers = new[] { new Multiplayer.Qualifier { arenas = arenas } };
        var pick = System.Threading.Tasks.Task.Run(() => multiplayer.GetRandomMultiplayerArena(0));
        Assert.Same(pick, await System.Threading.Tasks.Task.WhenAny(pick, System.Threading.Tasks.Task.Delay(5000))); // no hang
        Assert.Same(arenas[1].blocks, await pick);
    }
}

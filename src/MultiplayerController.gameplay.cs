using System.Collections;
using System.Collections.Generic;
using Prirarix;
using Prirarix.Database;
using UnityEngine;

public partial class MultiplayerController
{
    private static string LoadingTextDownloadDatas => LocManager.GetText("GM_DownloadingDatas");

    /// <summary>
    /// A race's lists start empty; ghosts farther than a block behind the player are hidden, those ahead shown.
    /// </summary>
    public MultiplayerController()
    {
        placements = new List<GhostPlaybackController>();
        playbackControllers = new List<GhostPlaybackController>();
        autopilotControllers = new List<AutopilotController>();
        GeneralConfigsAsset.MultiplayerSettings settings = ResLoad.instance.GeneralConfigs.multiplayerSettings;
        hideGhostPositionFarZ = -settings.BlockSize;
        hideGhostPositionNearZ = 0f;
    }

    /// <summary>
    /// The finish line: the arena's rows of BlockSize each, from the starting position.
    /// </summary>
    public float FinishLinePosZ => LevelController.instance.StartingPosition.position.z +
        Multiplayer.MULTIPLAYER_CYCLE_LENGTH * Multiplayer.MULTIPLAYER_ROWS_PER_CYCLE * ResLoad.instance.GeneralConfigs.multiplayerSettings.BlockSize;

    /// <summary>
    /// The race's opponents: the bots, or the recorded runs.
    /// </summary>
    private List<GhostPlaybackController> Opponents => usingBots ? autopilotControllers.ConvertAll(bot => (GhostPlaybackController)bot) : playbackControllers;

    /// <summary>
    /// Moves each opponent on, then shows or hides it by where it is against the player.
    /// </summary>
    private void CheckShowMultiplayerOpponents()
    {
        float cameraZ = Camera.main.transform.position.z;
        PlayerData.Instance.bodyController.UpdateManual(Time.deltaTime, cameraZ);
        foreach (GhostPlaybackController opponent in Opponents)
        {
            opponent.UpdateManual(Time.deltaTime, cameraZ);
            CheckShowGhost(opponent, true);
        }
        timeLastCheckShowOpponents = Time.time;
    }

    /// <summary>
    /// The racers, the player among them, ranked: finished ones by their time, then the others by how far they ran.
    /// Each racer's placement is its 1-based rank; the player's shows as place/runners.
    /// </summary>
    private void CheckPlacements()
    {
        GhostPlaybackController player = PlayerData.Instance.bodyController;
        placements.Clear();
        placements.AddRange(Opponents);
        placements.Add(player);
        placements.Sort(delegate (GhostPlaybackController racer1, GhostPlaybackController racer2)
        {
            if (racer1.runEnded && racer2.runEnded)
                return racer1.runEndedTime.CompareTo(racer2.runEndedTime);
            if (racer1.runEnded || racer2.runEnded)
                return racer1.runEnded ? -1 : 1;
            return racer2.distanceRan.CompareTo(racer1.distanceRan);
        });
        for (int i = 0; i < placements.Count; i++)
            placements[i].Placement = i + 1;
        aheadPlayer = placements.IndexOf(player);
        Elements.instance.zText.text = player.Placement + "/" + placements.Count;
    }

    /// <summary>
    /// One recorded run per spot, spot by spot from spotIndexOffset, until amount are found.
    /// </summary>
    private static IEnumerator FindGhostDataLinear(GhostDataFinderSettings settings)
    {
        var found = new List<ListGhostData.GhostDataSmallInfo>();
        for (int spot = settings.spotIndexOffset; spot < settings.spotIndexOffset + Multiplayer.MULTIPLAYER_SPOTS_PER_CYCLE && found.Count < settings.amount; spot++)
        {
            var job = new ListGhostData { arenaId = settings.raceId, qualifierId = settings.locationId, spot = spot, minDistance = 0, maxDistance = int.MaxValue, maxCount = 1 };
            DatabaseBase._instance.executeAsync(job);
            while (job.done == (byte)DatabaseBase.JobDoneBase.NotDone)
                yield return null;
            if (job.results != null)
                found.AddRange(job.results);
        }
        settings.results = found.ToArray();
    }

    /// <summary>
    /// Spawns amount bots minStartDist to maxStartDist ahead of the player, each in a random lane or in
    /// the lane of its spot; dontMoveOnSpawn keeps them still until started, disableControls leaves their
    /// controller off.
    /// </summary>
    public GhostPlaybackController[] SpawnAutopilotBots(out AutopilotController[] spawned, int amount, float minStartDist, float maxStartDist, bool isCharacter,
        bool dontMoveOnSpawn, bool randomizeLane, int spotIndexOffset, bool disableControls)
    {
        spawned = new AutopilotController[amount];
        Transform body = Task.instance.bodyCharacter.transform;
        for (int i = 0; i < amount; i++)
        {
            GameObject bot = isCharacter
                ? Object.Instantiate(Task.instance.characterNoObjectPrefabs[Random.Range(0, Task.instance.characterNoObjectPrefabs.Length)])
                : new GameObject("bot" + i);
            int lane = randomizeLane ? Random.Range(-1, 2) : (spotIndexOffset + i) % 3 - 1;
            bot.transform.position = body.position + new Vector3(lane * LevelController.LaneWidth, 0f, Random.Range(minStartDist, maxStartDist));
            AutopilotController autopilot = bot.AddComponent<AutopilotController>();
            autopilot.isPlaying = !dontMoveOnSpawn;
            autopilot.enabled = !disableControls;
            spawned[i] = autopilot;
        }
        usingBots = true;
        if (autopilotControllers == null)
            autopilotControllers = new List<AutopilotController>(amount);
        autopilotControllers.AddRange(spawned);
        return spawned;
    }
}

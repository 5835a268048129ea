using System.Collections;
using System.Collections.Generic;
using Prirarix;
using Prirarix.Database;
using UnityEngine;

public partial class MultiplayerController
{
    private static string LoadingTextDownloadDatas => LocManager.GetText("GM_DownloadingDatas");

    /// <summary>
    /// Shows or hides each opponent by where it is against the player.
    /// </summary>
    private void CheckShowMultiplayerOpponents()
    {
        if (playbackControllers == null)
            return;
        for (int i = 0; i < playbackControllers.Count; i++)
            CheckShowGhost(playbackControllers[i], true);
        timeLastCheckShowOpponents = Time.time;
    }

    /// <summary>
    /// Each racer's placement is its 1-based rank in placements.
    /// </summary>
    private void CheckPlacements()
    {
        if (placements == null)
            return;
        for (int i = 0; i < placements.Count; i++)
            placements[i].Placement = i + 1;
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

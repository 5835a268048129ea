/*
 * Runs a race against recorded opponents: it spawns ghost-playback copies of opponent characters,
 * shows or hides them by their z distance to the player, ranks everyone, and drives the placement
 * and win texts plus the end-of-run analytics. SpawnMultiplayerCharacters must run first, because
 * it builds playbackControllers and characterGameObjects, which the show, sort and placement code
 * read. OnMultiplayerOpponentFallen rebuilds placements and sets aheadPlayer, and
 * CheckFirstPlaceText and CurrentPlacement read both. The static coroutines fetch ghost data:
 * CheckAndDownloadGhostDatasFromServer picks the current location and race, and
 * DownloadGhostDatasFromServer waits for a ping before asking the server.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Cinemachine;
using Prirarix.Database;
using Network;
using Prirarix;

public partial class MultiplayerController
{
    [NonSerialized] public int qualifierId;
    [NonSerialized] public int arenaId;
    [NonSerialized] public List<GameObject> characterGameObjects;
    [NonSerialized] public List<GhostPlaybackController> playbackControllers;
    [NonSerialized] public List<GhostPlaybackController> playbackControllersDead;
    [NonSerialized] public List<AutopilotController> autopilotControllers;
    [NonSerialized] public int opponentsAlive;
    [NonSerialized] public float timeLastCheckShowOpponents;
    /// <summary>
    /// Number of racers including the player, so it is always the opponent count plus one once set
    /// here.
    /// </summary>
    [NonSerialized] public int qualifierTarget;
    [NonSerialized] public bool winTextShown;
    [NonSerialized] public bool needToChangeTerrainTexture;
    [NonSerialized] public Texture defaultTerrainTexture;

    public List<GhostPlaybackController> placements { get; private set; }

    /// <summary>
    /// Z-offset thresholds (ghost z minus player z) that CheckShowGhost compares against to hide a
    /// far ghost or reveal a near one.
    /// </summary>
    private float hideGhostPositionFarZ;
    private float hideGhostPositionNearZ;
    private int hideBudgetPerFrame;
    private int showBudgetPerFrame;
    public bool runEnded;
    private float deltaNeededToDeadGhostToChangePosition;
    /// <summary>
    /// Zero-based index of the player in placements, written by OnMultiplayerOpponentFallen; 0
    /// means the player leads.
    /// </summary>
    [NonSerialized] public int aheadPlayer;
    /// <summary>
    /// Starts at -1 so the first call to CheckFirstPlaceText with a real index always restarts
    /// xText.
    /// </summary>
    private int firstPlaceTextPlayer = -1;
    /// <summary>
    /// Chooses whether placements is filled from autopilotControllers or playbackControllers, and
    /// which total appears after the slash in zText.
    /// </summary>
    private bool usingBots;

    /// <summary>
    /// Runs the visibility check, then the first-place text, then the placement check, in that
    /// order, on each call from the owner.
    /// </summary>
    public void UpdateManual()
    {
        CheckShowMultiplayerOpponents();
        CheckFirstPlaceText(opponentsAlive);
        CheckPlacements();
    }

    public int CurrentPlacement
    {
        get
        {
            int result;

            // Turns the zero-based aheadPlayer into a one-based place, e.g. aheadPlayer 2 gives 3;
            // a finished run reports 1.
            if (runEnded) result = 1; else result = aheadPlayer + 1;

            return result;
        }
    }

    public void CheckQualification()
    {
        // Adds one so the player counts among the racers, e.g. 7 opponents give 8.
        qualifierTarget = playbackControllers.Count + 1;
    }

    void CheckShowGhost(GhostPlaybackController ghostPlaybackController, bool allowAnimatorDisable)
    {
        // Nothing is toggled until both the ghost's visual and the player body exist.
        if (ghostPlaybackController.Visual == null || Task.instance.bodyCharacter == null) return;

        float playerZ = Task.instance.bodyCharacter.transform.position.z;

        // A ghost flagged far is hidden once its z lead over the player drops below the far
        // threshold; the activeSelf guard keeps repeated calls from toggling it again.
        if (ghostPlaybackController.isPositionFar &&
            ghostPlaybackController.transform.position.z - playerZ < hideGhostPositionFarZ
        )
        {
            if (!ghostPlaybackController.Visual.gameObject.activeSelf) return;

            ghostPlaybackController.Visual.gameObject.SetActive(false);
            ghostPlaybackController.playbackMecanimBridge.SetAnimatorEnabled(false);
        }
        else if (!ghostPlaybackController.isPositionFar && (
            ghostPlaybackController.transform.position.z - playerZ > hideGhostPositionNearZ ||
            ghostPlaybackController.runEnded
        ))
        {
            if (ghostPlaybackController.Visual.gameObject.activeSelf) return;

            ghostPlaybackController.Visual.gameObject.SetActive(true);
            
            // The animator is switched back on only when the caller allows it; otherwise the
            // visual returns with the animator left as it was.
            if (allowAnimatorDisable)
                ghostPlaybackController.playbackMecanimBridge.SetAnimatorEnabled(true);
        }
    }

    public IEnumerator CheckTerrainTexture(Material terrainMaterial)
    {
        yield break;
    }

    public IEnumerator SpawnMultiplayerCharacters()
    {
        // Spawning waits frame by frame until neither the retry panel nor the game menu is open.
        while (Elements.instance.retryPanel.gameObject.activeSelf || Elements.instance.gameMenuOpen)
        {
            yield return null;
        }

        int amount = PlayerData.Instance.multiplayerSettings.characterAmount;

        playbackControllers = new List<GhostPlaybackController>(amount);
        playbackControllersDead = new List<GhostPlaybackController>(amount);
        characterGameObjects = new List<GameObject>(amount);
        GameObject originalCharacter = Task.instance.bodyCharacter;
        int chooseIndex = 0;

        // An entry equal to the player's saved character is skipped. The i-- keeps it from
        // counting toward amount. chooseIndex moves on each skip and each spawn, and opponentObject is
        // indexed by it too. opponentCharacters must cover amount plus every skipped entry.
        for (int i = 0; i < amount; i++)
        {
            if (PlayerData.Instance.multiplayerSettings.opponentCharacters[chooseIndex] == PlayerData.Instance.savedCharacter)
            {
                chooseIndex++;
                i--;
                continue;
            }

            GameObject character = UnityEngine.Object.Instantiate(Task.instance.characterNoObjectPrefabs[
                PlayerData.Instance.multiplayerSettings.opponentCharacters[chooseIndex]]);
            character.name = "opponent" + i;
            PlayerSpeedyCharacterParts characterParts = character.GetComponent<PlayerSpeedyCharacterParts>();
            characterParts.OnEvent(Prirarix.Input.ID.Button_StartGame);

            // The opponent's carried object is parented under the upper body, and the bag and
            // jetpack found on it are handed to the character parts.
            GameObject presentCharacter = UnityEngine.Object.Instantiate(
                PlayerData.Instance.multiplayerSettings.opponentObject[chooseIndex], characterParts.rootUpperBody);
            characterParts.presentBag = presentCharacter.GetComponent<PlayerSpeedyPresentBag>();
            characterParts.jetpack = presentCharacter.GetComponent<PlayerSpeedyJetpack>();

            characterParts.skinnedMeshRenderer.sharedMaterial = Task.instance.materialOutline;

            // The loop bounds are fixed, so each of these arrays must hold at least four entries;
            // glider renderers may be missing and are then left alone.
            for (int j = 0; j < 4; j++)
            {
                characterParts.skinnedMeshRenderers[j].sharedMaterial = Task.instance.materialOutline;
                MeshRenderer leftGlider = characterParts.leftGliderSkinnedObjects[j].GetComponent<MeshRenderer>();
                MeshRenderer rightGlider = characterParts.rightGliderSkinnedObjects[j].GetComponent<MeshRenderer>();

                if (leftGlider != null)
                    leftGlider.sharedMaterial = Task.instance.materialOutline;
                if (rightGlider != null)
                    rightGlider.sharedMaterial = Task.instance.materialOutline;
            }

            // Skateboard and glider arrays need at least two entries each.
            for (int j = 0; j < 2; j++)
            {
                Renderer skateboardRenderer = characterParts.skateboardSkinnedObjects[j].GetComponent<Renderer>();
                Renderer glidersRenderer = characterParts.glidersSkinnedObjects[j].GetComponent<Renderer>();
                if (skateboardRenderer != null)
                    skateboardRenderer.sharedMaterial = Task.instance.materialOutline;
                if (glidersRenderer != null)
                    glidersRenderer.sharedMaterial = Task.instance.materialOutline;
            }

            GhostPlayback playback =
                PlayerData.Instance.multiplayerSettings.opponentGhostPlayback;
            GameObject game = characterParts.gameObject;
            game.transform.position = originalCharacter.transform.position;

            // The rigidbody is removed so physics does not fight the playback mover; Unity
            // performs the Destroy at the end of the frame.
            Rigidbody rigidbody = game.GetComponent<Rigidbody>();
            UnityEngine.Object.Destroy(rigidbody);

            game.transform.localScale = Vector3.one;
            game.transform.localRotation = UnityEngine.Quaternion.identity;

            GhostPlaybackController controller = characterParts.gameObject.AddComponent<GhostPlaybackController>();
            GhostPlaybackVisual visual = characterParts.gameObject.AddComponent<GhostPlaybackVisual>();

            controller.ghostPlayback = playback;
            controller.playbackBodyMover.originalForwardSpeed = playback.forwardSpeed;
            controller.playbackBodyMover.isMultiplayer = true;
            // Only the first spawned opponent is marked as the first multiplayer mover.
            if (i == 0)
            {
                controller.playbackBodyMover.isMultiplayerFirst = true;
            }

            controller.runningCheckpoints = 0;

            visual.playbackCharacterWalker.useJetpack = true;
            visual.playbackMecanimBridge.bodyCharacter = characterParts;
            visual.applyPosition = false;
            visual.applyRotation = false;
            visual.updateMecanim = true;

            game.AddComponent<PlayerSpeedyForwardMover>().bodyPlayback = controller.playbackBodyMover;
            controller.playbackMecanimBridge.magnetEffect = game.GetComponent<PlayerSpeedyMagnetEffect>();

            controller.CreateAnimationTasks();
            characterParts.InitializeAnimator();


            characterParts.rootBag.localEulerAngles = new Vector3(-9.121f,3,-0.104f);


            playbackControllers.Add(controller);
            autopilotControllers.Add(null);

            // Each opponent starts inactive and stays hidden until
            // ShowClosestMultiplayerCharacters or the visibility checks turn it on.
            GameObject obj = characterParts.gameObject;
            obj.SetActive(false);
            characterGameObjects.Add(obj);
            chooseIndex++;
        }

        opponentsAlive = playbackControllers.Count;
        qualifierTarget = playbackControllers.Count + 1;
    }

    public void ShowClosestMultiplayerCharacters(int amountToShow)
    {
        // objects is the same list as characterGameObjects, so the sort reorders that field in
        // place; afterwards its order no longer follows playbackControllers.
        PlayerSpeedyController character = Task.instance.bodyCharacter.GetComponent<PlayerSpeedyController>();

        List<GameObject> objects = characterGameObjects;
        float characterZ = character.transform.position.z;

        // Active opponents sort by absolute z distance to the player; an active one beats an
        // inactive one if it is behind the player and loses if it is level or ahead; two inactive
        // ones compare equal.
        objects.Sort(delegate (GameObject object1, GameObject object2)
        {
            float object1Z = characterZ - object1.transform.position.z;
            float object2Z = characterZ - object2.transform.position.z;

            if (object1.activeInHierarchy && object2.activeInHierarchy)
                return Mathf.Abs(object1Z).CompareTo(Mathf.Abs(object2Z));

            if (object1.activeInHierarchy)
                return object1Z > 0 ? -1 : 1;

            if (object2.activeInHierarchy)
                return object2Z > 0 ? 1 : -1;

            return 0;
        });

        // The first amountToShow entries stay or become active and all others are hidden, e.g. 3
        // of 5 leaves indices 0 to 2 visible.
        for (int i = 0; i < objects.Count; i++)
        {
            objects[i].SetActive(i < amountToShow);
        }
    }

    /// <summary>
    /// Forwards to the overload that also returns autopilot controllers, drops those, and returns
    /// just the spawned game objects in the same order.
    /// </summary>
    public GameObject[] SpawnAutopilotBots(int amount, float minStartDist, float maxStartDist, bool isCharacter,
        bool dontMoveOnSpawn, bool randomizeLane, int spotIndexOffset = 0, bool disableControls = true)
    {
        AutopilotController[] autopilotControllers = null;
        GhostPlaybackController[] ghostPlaybackControllers =
            SpawnAutopilotBots(out autopilotControllers, amount, minStartDist, maxStartDist, isCharacter,
                dontMoveOnSpawn, randomizeLane, spotIndexOffset, disableControls);
        GameObject[] objects = new GameObject[ghostPlaybackControllers.Length];

        for (int i = 0; i < ghostPlaybackControllers.Length; i++)
        {
            objects[i] = ghostPlaybackControllers[i].gameObject;
        }

        return objects;
    }

    /// <summary>
    /// Rebuilds the ranking from scratch on each call, so the result reflects current distances and
    /// finish times.
    /// </summary>
    public void OnMultiplayerOpponentFallen(bool checkWinText)
    {
        placements.Clear();
        placements.AddRange(usingBots ? autopilotControllers : playbackControllers);

        // Finished runners come first, by earliest runEndedTime. Unfinished ones follow in
        // descending distanceRan.
        placements.Sort(delegate (GhostPlaybackController playback1, GhostPlaybackController playback2)
        {
            if (playback1.runEnded && playback2.runEnded)
                return playback1.runEndedTime.CompareTo(playback2.runEndedTime);

            if (playback1.runEnded)
                return -1;

            if (playback2.runEnded)
                return 1;

            return playback2.distanceRan.CompareTo(playback1.distanceRan);
        });

        PlayerData playerData = PlayerData.Instance;
        int index = placements.IndexOf(playerData.bodyController.playbackBodyMover);

        // Shows the player's place over the total, where the total is the bots maximum or the
        // opponents plus the player.
        Elements.instance.zText.text = placements[index].Placement + "/" + 
                                       (usingBots ? Task.bots_multiplayer_max : playbackControllers.Count + 1);
        aheadPlayer = index;
        
        // Win text is handled once per run and never for a fallen player; with checkWinText the
        // place-based text is refreshed, otherwise the win text and particles appear directly.
        if (!winTextShown && !playerData.bodyController.isFallen)
        {
            if (checkWinText)
            {
                CheckFirstPlaceText(opponentsAlive);
            }
            else
            {
                Task task = Task.instance;
                task.ShowWinText();
                task.CreateWinParticles();
            }
        }

        if (PremiumPlayer.barrierActive)
        {
            PlayerData.Instance.qualificationActive = true;
        }
    }

    /// <summary>
    /// opponentsAhead receives opponentsAlive from both callers and only gates the placement text.
    /// </summary>
    void CheckFirstPlaceText(int opponentsAhead)
    {
        // While the player is behind or power-ups are active, all of these texts are left
        // unchanged.
        if (Elements.instance.playerBehind || Elements.instance.powerUpsActive)
            return;

        // Turning the object off and on again re-runs its enable logic, so anything started on
        // enable begins again when the player's place changes.
        if (aheadPlayer != firstPlaceTextPlayer)
        {
            firstPlaceTextPlayer = aheadPlayer;
            Elements.instance.xText.gameObject.SetActive(false);
            Elements.instance.xText.gameObject.SetActive(true);
        }

        string congratsText;

        // The leader gets the first-place text; anyone else gets text chosen by their placement
        // and a formatted behind-by-placement line.
        if (aheadPlayer == 0)
            congratsText = LocManager.GetText("GM_FirstYay");
        else
        {
            int placement = placements[aheadPlayer].Placement;
            // The placement indexes movingLoadTexts, and a placement past its end gives an empty
            // text rather than an error.
            congratsText = placement < Task.profilePicturesData.movingLoadTexts.Length ? LocManager.GetText(Task.profilePicturesData.movingLoadTexts[placement]) : "";

            Elements.instance.placementText.text = string.Format(LocManager.GetText("GM_PlacementBehind"), placement);
        }

        // The placement line appears only with three or fewer opponents counted and the player not
        // in first place.
        Elements.instance.placementText.gameObject.SetActive(opponentsAhead <= 3 && !Elements.instance.playerBehind && !Elements.instance.powerUpsActive &&
                                                             aheadPlayer > 0);

        Elements.instance.midText.text = congratsText;
    }

    public void RunEnded()
    {
        // runEnded is set before the analytics call so CurrentPlacement reports 1 in the won
        // event.
        runEnded = true;

        Prirarix.Analytics.EventController.AnalyticsEvent(Analytics.MULTIPLAYER_TOTAL_DONE);
        Prirarix.Analytics.EventController.AnalyticsEvent(Analytics.MULTIPLAYER_WON, 
            String.Format(Analytics.MULTIPLAYER_WON_DETAIL, 
                SceneSwitcher.currentLoadData.squadChapter, SceneSwitcher.currentLoadData.squadLevel, CurrentPlacement));
    }

    /// <summary>
    /// Only the linear mode starts a search here; other modes go straight to the count check with
    /// whatever results already holds, so results must be non-null.
    /// </summary>
    public static IEnumerator FindGhostData(GhostDataFinderSettings settings)
    {
        switch (settings.FindMode)
        {
            case GhostDataFinderSettings.GhostDataFindMode.Linear:
                yield return FindGhostDataLinear(settings);
                break;
        }

        // Too few ghosts for the requested amount switches the opponent choice to bots.
        if (settings.results.Length < settings.amount)
        {
            Task.opponentChoose = OpponentChoose.Bots;
        }
    }

    public static bool IsGhostCountEnough(int nonSeedDataGhostCount, int uniqueSpotCount, out int needToGetCount)
    {
        needToGetCount = 0;
        return needToGetCount <= 0;
    }

    public static IEnumerator CheckAndDownloadGhostDatasFromServer(MonoBehaviour sourceMonoBehaviour,
        List<LocationIdRaceId> locationIdsToCheck)
    {
        // Bot races need no ghost data, so the download is skipped.
        if (GlobalStats.instance.raceId == (int)MultiplayerMode.Bots)
            yield break;
        
        for (int i = 0; i < Task.ghostLocationData.Count; i++)
        {
            LocationIdRaceId pair = Task.ghostLocationData[i];

            // Only the entry matching the current location and race is handled.
            if (SceneSwitcher.currentLoadData.locationId != pair.locationId ||
                SceneSwitcher.currentLoadData.raceId != pair.raceId)
                continue;

            int nonSeedDataGhostCount = Task.GetNonSeedDataGhostCount(pair.locationId, pair.raceId);
            int uniqueSpotsCount = Task.GetUniqueSpotsCount();

            // While ghosts are still loading from awake, the coroutine waits and then recounts
            // unique spots, since loading can change that count.
            if (GhostManager.instance.ghostManagerSource.isLoadingFromAwake)
            {
                while (GhostManager.instance.ghostManagerSource.isLoadingFromAwake)
                {
                    yield return null;
                }

                uniqueSpotsCount = Task.GetUniqueSpotsCount();
            }

            // The download happens only when the ghost count is reported as not enough, and the
            // loop stops at the first entry that has enough.
            if (IsGhostCountEnough(nonSeedDataGhostCount, uniqueSpotsCount, out int needToGetCount))
                yield break;

            // Being static, the coroutine runs the download on the caller's MonoBehaviour and
            // waits for it to finish.
            yield return sourceMonoBehaviour.StartCoroutine(
                DownloadGhostDatasFromServer(pair.locationId, pair.raceId, 0, needToGetCount));

            // When the counts differ, the wait menu's maximum is updated and the downloaded
            // counter grows; the loading text changes only if that menu is open.
            if (nonSeedDataGhostCount != uniqueSpotsCount)
            {
                UieMenuMultiplayerWait waitMenu = Elements.instance.uiEngine.uieMenuMultiplayerWait;
                waitMenu.downloadMaxDatas = uniqueSpotsCount;
                GhostManager.instance.downloadedDatas++;

                if (waitMenu.isEntered)
                    Elements.instance.midText.text = LoadingTextDownloadDatas;
            }
        }
    }

    public static IEnumerator DownloadGhostDatasFromServer(int locationId, int raceId, long timestamp, int needToGetCount)
    {
        // The callback clears waitPing, and the loop below polls it once per frame until the
        // latency request answers.
        bool waitPing = true;
        System.Action<long> act = ticks => waitPing = false;

        if (!Ping.instance.HasLocalPing)
        {
            Ping.instance.GetLocalLatency(Task.instance.androidMedia.dummyContext.context, Task.playfabID, act);
        }
        else
        {
            waitPing = false;
        }

        while (waitPing)
        {
            yield return null;
        }

        // With a known ping, the latency replaces the passed-in timestamp before the server
        // request; otherwise the caller's timestamp is sent unchanged.
        if (Ping.instance.HasLocalPing)
        {
            timestamp = (long)Ping.instance.Latency;
        }
        
        yield return Prirarix.Server.instance.GetLocationAndRaceDataCoroutine(locationId, raceId, 
            timestamp, needToGetCount);
    }

    /// <summary>
    /// Holds the inputs and results of a ghost search; the mode setters return the same instance so
    /// they can be chained after construction, e.g. new
    /// GhostDataFinderSettings().SetFindMode_Linear().
    /// </summary>
    public class GhostDataFinderSettings
    {
        public int amount;
        public int raceId;
        public int locationId;
        public int spotIndexOffset;
        public ListGhostData.GhostDataSmallInfo[] results;

        /// <summary>
        /// Stays at None, the enum's first member, until a setter is called, and FindGhostData then
        /// runs no search.
        /// </summary>
        public GhostDataFindMode FindMode { get; private set; }

        public GhostDataFinderSettings SetFindMode_Random()
        {
            FindMode = GhostDataFindMode.Random;
            return this;
        }

        public GhostDataFinderSettings SetFindMode_Linear()
        {
            FindMode = GhostDataFindMode.Linear;
            return this;
        }

        public enum GhostDataFindMode
        {
            None,
            Random,
            Linear,

            MAX
        }

    }
}

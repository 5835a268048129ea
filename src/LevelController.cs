using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using MEC;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using UnityEngine.Rendering;
using Cinemachine;
using Prirarix;

/// <summary>
/// A MonoBehaviour: Unity calls Awake before Start, and Start before the first Update, so anything
/// Start or Update reads has to be set up in Awake or earlier.
/// </summary>
public class LevelController : MonoBehaviour
{
	/// <summary>
	/// Static, so it outlives the scene. Once the object is destroyed, Unity's overloaded ==
	/// reports it as null, but ?. and "is null" do not, so test it with ==.
	/// </summary>
	public static LevelController instance { get; private set; }
	/// <summary>
	/// With private setters, only this class writes these three values; other code can only read
	/// them.
	/// </summary>
	public int CurrentLaneCount { get; private set; }
	public float CurrentGroundY { get; private set; }
	public float CurrentMaxCameraY { get; private set; }
	public bool InitializeDone
	{
		get { return default; }
		private set { }
	}
	public static float LayerHeight => default;
	public static float LaneWidth => ResLoad.instance.GeneralConfigs.LaneWidth;
	public Transform StartingPosition;
	
	//The parent container whose Z value is updated when running
	public Transform Level;
	public Transform BonusLevel;
	
	/// <summary>
	/// [NonSerialized] keeps Unity from saving these public fields with the scene or prefab. They
	/// stay out of the inspector and start from their C# defaults on every load.
	/// </summary>
	[NonSerialized] public int ChangeSiteOngoingCount;

	//I need level generation to stop some times for special blocks
	//i cant set timescale to zero or i need to keep track of too many mechanics
	//so i will actually call a paused state while i instantiate some special block.
	[NonSerialized] public bool LevelGenerationPausedState1;
	[NonSerialized] public bool RestartLevelGenerationDone;
	[NonSerialized] private bool updateMultiplayerController;

    //Block groups
    public Transform BlockPool;
	public Transform SpecialBlockPool;
	
	//Camera and background things
	public GameObject MainCamera;
	public Transform JunctionRotator;
	public Background levelBackground;
	public Texture FirstPersonCoinTexture;
	[NonSerialized] public Material CoinMaterial10x;
	[NonSerialized] public MainCharacterController MainCharacterController;
	[NonSerialized] public UiCanvas_GamePlay gameplayCanvas;
	[NonSerialized] public UiCanvas_TargetRadar targerRadarCanvas;
	[NonSerialized] public Transform singlePlayerTargetObj;

	//Skill gauges
	[NonSerialized] public PlayerSkills playerSkills;

	//These are assigned as we go along
	[NonSerialized] public SiteTemplate CurrentSiteTemplate;
	/// <summary>
	/// A byte holds 0 to 255, and unchecked increments past 255 wrap to 0.
	/// </summary>
	[NonSerialized] public byte BlockGenSpeedIncrease;
	[NonSerialized] private Enums.BlockDifficulty currentMaxBlockDifficulty;
	
	//Energy Controller
	public EnergyController energyController;
	public LikesSystem LikesSystem;
	
	//Balloons
	public Transform Balloon;
	//Missions
	[NonSerialized] public MissionObject missionObject;
	[NonSerialized] public List<string> MissionPrefabPaths;
	//Flashing when near end of run
	public Material FlashMaterial;
	//Site (world) idea
	public Transform SceneDirectionalLight;
	//Junction tracking
	[NonSerialized] public bool RotatingWithJunction;

	//Game modes
	[NonSerialized] public Enums.GameMode CurrentGameMode;
	[NonSerialized] public float timeLastInSuperHero;
	[NonSerialized] public float timeLastTeleport;
	
	//The site template that we use for site encountered we are seeing ahead
	[NonSerialized] public SiteTemplate SiteTemplateForFog;
	[NonSerialized] public SiteTemplate NextSiteTemplateForFog;
	
	//We should load in the cloud coin mat and update it periodically. Reset will hit zero
	[NonSerialized] public float CoinMaterialAnimationElapsed;
	[NonSerialized] public int BillboardFlipbook_AnimationElapsedId;
	public const float CoinMaterialAnimationElapsedReset = 1.075f;
	
	public float BlockGenYPosition;

	//Block list
	public CurveController curveController;
	[NonSerialized] public List<BlockPromise> ActiveBlocks;

	[NonSerialized] public int ActivatedBlocksCounter;
	[NonSerialized] public Prirarix.Base.ObjectPool[] EffectPools;
	[NonSerialized] public Prirarix.Collections.Int16SmallDictionary<Prirarix.Base.ObjectPool> DictObjectPools;

	//Tracking the current background
	[NonSerialized] public Texture DefaultCoinTex;
	[NonSerialized] public MeshCombinerFenvaza MyMeshCombiner;

	//startup
	[NonSerialized] public int InitializeState;
	[NonSerialized] public Coroutine InitializeCoroutine;
	
	//The main parent object.
	[NonSerialized] public GameObject goEffects;
	//I will be storing the block prefab HERE! This is my dynamic prefab storage. I will be storing this prefab through my custom resource loader.
	[NonSerialized] public Transform BlockPrefab;
	
	//jobs
	[NonSerialized] public JobQueue MyJobQueue;
	/// <summary>
	/// Private const starting value. The value that can change per run is the separate
	/// timeForJobsMultiplier field.
	/// </summary>
	const float timeForJobsMultiplierDefault = 0.2f;
	[NonSerialized] public float timeForJobsMultiplier;
	[NonSerialized] public float minTimeForJobs;
	/// <summary>
	/// The float nearest to 1/150 (about 0.00667). Being const, its value is compiled into every
	/// reader, so runtime changes go through maxTimeForJobs.
	/// </summary>
	public const float maxTimeForJobsDefault = 0.0066666673f;
	[NonSerialized] public float maxTimeForJobs;
	[NonSerialized] private JobQueueJobs.LevelController_CheckActivesForPooling MyJobCheckActivesForPooling;
	
	[NonSerialized] public float BlockGenerationOnHoldUntil;
	/// <summary>
	/// When the player uses a powerup that would interfere with generation. ie, it passes two checkpoints or pickup early. the next block will be further away.
	/// </summary>
	[NonSerialized] public float forcedTransitionBlockFarZ;
	/// <summary>
	/// Similar to forcedTransitionBlockFarZ, but the next block will be instantiated early
	/// </summary>
	[NonSerialized] public float forcedTransitionBlockNearZ;
	/// <summary>
	/// When the GenerationFlags of a block explain this new site is only optional, this is the next site that will happen if we reach the next endOfRoad check.
	/// </summary>
	[NonSerialized] public Enums.Site nextOptionalSiteEntrance;
	/// <summary>
	/// Normal is were we stop generating forward and check to see if the player is already gone. INSIDE H-Village for example, you won't have you stop visible blocks from generating.
	/// </summary>
	[NonSerialized] public float zPosForNextBlock;
	/// <summary>
	/// By activating blocks further away, we can organize the scene better. I used to do this by fixing distances earlier then actually creating until that distance. That's the wrong way to do this.
	/// The Create2 function figures out how far the blocks should be and activates them only when they are closer. I also make it more performant by putting it in a job queue. if this creates more groans, the job can be longer running.
	/// </summary>
	[NonSerialized] public float zPosFarActivated;
	/// <summary>
	/// Const starting value of 50. The writable copy is MinimumDistanceAvailable, so runtime
	/// adjustments belong in that field, not here.
	/// </summary>
	public const float MinimumDistanceAvailableDefault = 50f;
	[NonSerialized] public float MinimumDistanceAvailable;
	/// <summary>
	/// Players can go a bit behind start. We wont start generating backwards until we reach this value.
	/// </summary>
	[NonSerialized] public float smallestCharacterPosZ;
	[NonSerialized] public float siteDistanceTimer;
	/// <summary>
	/// sometimes we are not ready to switch to the next site until the player gets closer or some special situation. This is the delay until we start counting again.Solves problem caused my m-village of making a ping-pong between sites.
	/// </summary>
	[NonSerialized] public float siteDistanceTimerOnHold;
	public const int PlayerCheckDistanceInterval = 20;
	[NonSerialized] public int checkPlayerPosDistanceCounter;
	[NonSerialized] public int checkSiteChangeDistanceCounter;
	[NonSerialized] public int checkActivesForPoolingDistanceCounter;
	[NonSerialized] public int speedUpDistanceCounter;//affect by GhostPlaybackController::IncreaseGameSpeed, ResetCheckPosDistanceCounter as well as LevelController::PlayerMovedForward
	[NonSerialized] public int nextStartBlockIncreasesSpeedPlayer;
	/// <summary>
	/// Equals 90 times PlayerCheckDistanceInterval (90 × 20 = 1800).
	/// </summary>
	public const int GameSpeedUpDistance = 1800;
	[NonSerialized] public int forceInstantiateLanePieces;
	//I will use this to check when the player is getting out of bounds and start generating backwards bounds to make sure we don't find ourselves behind the bounds and falling off an edge
	//if you are increasing this for a lane gap then you need to fix all the gaps 
	[NonSerialized] public float PlayerOutsideOfBoundsDistance;
	//runDuration includes deltaTime
	[NonSerialized] public float runDurationDeltaTimeMultiplier;
	/// <summary>
	/// An int tops out at 2,147,483,647. Counted in microseconds, that is about 2,147 seconds,
	/// roughly 35.8 minutes of run.
	/// </summary>
	[NonSerialized] public int runDurationMicros;
	[NonSerialized] public int runDurationDeltaMicros;
	[NonSerialized] public float runDurationMicrosFraction;
	//this is the current site effect
	[NonSerialized] public float SiteCustomColorEffect;
	
	[NonSerialized] public BlockPromise lastBlockPromise;
	
	//Current block tracking
	//When were checking for if the player switched to a new block we only kink at every x frame. this is the counter.
	[NonSerialized] public float checkCurrentBlockDelay;
	[NonSerialized] public Block currentBlock;
	//Site background textures
	[NonSerialized] public Prirarix.Collections.Int16SmallDictionary<Texture> SiteBackgroundTextures;
	
	// Run status
	[NonSerialized] public bool RunStarted;
	[NonSerialized] public bool countdownCompleted;
	[NonSerialized] public bool RunEnding;
	[NonSerialized] public bool runEndedCalled;
	[NonSerialized] public bool RunGoalReached;
	[NonSerialized] public Analytics.GAME_RESULT runEndedResult;
	[NonSerialized] public bool RunEndingFlashActive;
	
	// Stat tracking
	[NonSerialized] public StringBuilder averageFpsString;
	[NonSerialized] public int minFps;
	[NonSerialized] public int avgFpsTotal;
	/// <summary>
	/// avgFpsTotal and avgFpsCount are integers, so any average of them truncates, for example 175
	/// / 3 = 58. Dividing while avgFpsCount is 0 throws DivideByZeroException.
	/// </summary>
	[NonSerialized] public int avgFpsCount;
	
	// Bumpable objects
	[NonSerialized] public List<LaneObject> laneObjectsFlyingOff;
	
	//Disabled objects in the current block that should show up again (for instance the collectable magnet)
	[NonSerialized] private List<LaneObject> disabledObjects;
	
	//Tracking sites unlocked
	[NonSerialized] public Enums.SiteFlags unlockedSitesFlag;
	
	//Death info
	[NonSerialized] public string reasonOfDeath;
	/// <summary>
	/// reasonOfDeath is a plain string, so compare it against this constant rather than a retyped
	/// literal, since string == matches exact, case-sensitive content.
	/// </summary>
	public const string ReasonOfDeath_Hole = "Hole";
	[NonSerialized] public Vector3 reasonOfDeathOffset;
	
	//start: configuration
	[NonSerialized] public int checkpointSpawned;
	[NonSerialized] public float stuntBlockSpawnCounter;

	/// <summary>
	/// The elements are structs, so change them through PowerupSpawnLimits[i].Field. Copying an
	/// element into a local and editing the copy leaves the array untouched.
	/// </summary>
	public PowerupSpawnLimit[] PowerupSpawnLimits;
	
	//Multiplayer
	public MultiplayerController multiplayerController;
	[NonSerialized] public bool multiplayerObstaclesSynced;
	
	//Emojis and Grackles
	[NonSerialized] public EmojiParticleInfo emojiParticleInfo;
	private ParticleSystem[] emojiParticles;
	// The runner's action the likes are told of, from its movement state.
	private LikesAsset.ActionType likesAction;
	
	//when modifying these maxblockcounts please remember the lowwer limit here is (2). since blocks can reference an extr backup index.
	const int maxBlockCount			= 3;
	/// <summary>
	/// Multiplayer keeps up to 5 blocks against 3 in single player, and both stay at or above the
	/// lower limit of 2 given above.
	/// </summary>
	const int maxBlockCountMultiplayer	= 5;

	//When the player collects an object that is trackable and not a power up. So coins and gems.
	[NonSerialized] public int coinCount;
	[NonSerialized] public MissionObjective[] MissionObjectives;
	public MissionTracker MissionTracker;
	public MissionListing CurrentMission;
	public InGameBlockGroupInfo CurrentBlockGroupInfo;
	public int SaveMeLeft;
	private float lastTimeCheckFPS;
	public string CurrentBlockName;
	public bool hasBossIntroduce;
	public BossController bossController;
	/// <summary>
	/// Indexed by RANDOMGENS values, so the array needs at least RANDOMGENS.COUNT entries, which is
	/// 5. RandomInt and RandomFloat fall back to index 0, RANDOMGENS.Default, when no index is
	/// passed.
	/// </summary>
	[NonSerialized] public MersenneTwister.MTRandom[] randGens;

	private void Awake()
	{
		instance = this;
		CurrentLaneCount = MaxLane - MinLane + 1;
		ActiveBlocks = new List<BlockPromise>();
		MyJobQueue = new JobQueue();
		randGens = new MersenneTwister.MTRandom[(int)RANDOMGENS.COUNT];
		for (int i = 0; i < randGens.Length; i++)
			randGens[i] = new MersenneTwister.MTRandom((int)Main.instance.LevelGenerationSeed + i);
	}

	private void Start()
	{
		AudioSystem.instance.playBackgroundMusic(Prirarix.Base.BackgroundMusic.In_Game_Theme_1);
		// A run loads all its blocks, unless a mission's objective caps them.
		SetCurrentMaxBlockDifficulty(Enums.BlockDifficulty.VeryHard);
		// The chosen mission is handed on: its objectives, one per star, to the tracker, and to the HUD's counter.
		CurrentMission = PlayerData.Instance.GetMissionToPlay();
		if (CurrentMission != null)
		{
			MissionObjectives = new[]
			{
				Resources.Load<MissionObjective>("MissionObjectives/" + CurrentMission.GetRandomObjective_Star1()),
				Resources.Load<MissionObjective>("MissionObjectives/" + CurrentMission.GetRandomObjective_Star2()),
				Resources.Load<MissionObjective>("MissionObjectives/" + CurrentMission.GetRandomObjective_Star3())
			};
			MissionTracker = FindObjectOfType<MissionTracker>();
			MissionTracker.SetMission(MissionObjectives[0], MissionObjectives[1], MissionObjectives[2]);
			MusicPlayerSingleton.Instance.CurrentGeneratedMission = CurrentMission;
			DataCenter.Instance.missionStars = 0;
		}
		// The HUD, shown before MissionTracker.Start looks up its counter, with this run's local runner.
		JobHandler.currentPlayer = MusicPlayerSingleton.Instance.CurrentPlayer;
		GUIManager.instance.ShowPanel(Prirarix.Base.GUIPANEL.UiCanvas_GamePlay);
		gameplayCanvas = FindObjectOfType<UiCanvas_GamePlay>();
		SiteTemplate template = Resources.Load<SiteTemplate>(ResLoad.GetSiteTemplatePath(Main.instance.GetRandomStartingSite(Enums.SiteFlags.Any)));
		InitializeCoroutine = StartCoroutine(Initialize(template));
	}

	private void Update()
	{
		if (InitializeState < (int)Enums.LevelInitializeState.Done)
			return;
		UpdateBlocks(Time.deltaTime);
		LikesSystem.UpdateManual();
		if (updateMultiplayerController) multiplayerController.UpdateManual();
	}

	// A rocket hit the boss: the mission counts it, and a boss out of health goes down.
	public void EnemyHit()
	{
		if (MissionTracker != null)
			MissionTracker.UpdateProgress(1f, MissionObjectiveType.ENEMY_HIT);
		if (bossController.BossInfo.CurrentHP <= 0)
			bossController.ChangeState(BossState.Defeat);
	}

	private void OnDestroy() { }

	public bool CanSave() { return default; }

	private void AwakeDelayed() { }

	private void CheckChangeSiteTimer() { }

	public void ClearFlyingLaneObjects() { }

	public bool DisableLaneObjectsInCurrentBlock(float cutOffZ, bool flyOff, bool force, bool recordDisabled) { return default; }

	//an asynchronous version used for when were disabling lots of stuff. there will be more friendly spaces (player will be farther).
	public void DisableLaneObjectsInCurrentBlockAsync(float cutOffZ, bool flyOff, bool forceDestroy, bool allowMoveToSafeLane) { }

	/// <summary>
	/// IEnumerator&lt;float&gt; is the MEC coroutine shape, meant for Timing.RunCoroutine. An MEC
	/// coroutine does not stop with this GameObject unless it is tied to it, so it can keep running
	/// after this controller is disabled or destroyed.
	/// </summary>
	private IEnumerator<float> DisableLaneObjectsAsync(LaneObject[] laneObjects, float cutOffZ, bool flyOff, bool forceDestroy, bool allowMoveToSafeLane)
	{
		return default;
	}

	public LaneObject[] GetLaneObjectsInRange(float cutOffZ) { return default; }

	public void GetCameraReferences()
	{
		CameraController cameras = CameraController.instance;
		cameras.SetCameraActive(cameras.BasicRunner_Cam_1, MainCharacterController);
		cameras.RunningCamera.SetTarget(MainCharacterController.transform);
		cameras.RunningCamera.SetCamera(cameras.BasicRunner_Cam_1);
	}

	public void BackgroundFollow() { }

	void UpdateMyJobQueue(float secondsUsed) { }

	private void UpdateBlocks(float deltaTime)
	{
		// A block the runner has left behind is let go, and a new one is set up ahead in its place.
		float playerPosZ = MainCharacterController.transform.position.z;
		while (ActiveBlocks.Count > 1 && ActiveBlocks[0].Position.z + ActiveBlocks[0].Distance() < playerPosZ)
		{
			Destroy(ActiveBlocks[0].Block.gameObject);
			ActiveBlocks.RemoveAt(0);
		}
		while (ActiveBlocks.Count < maxBlockCount)
		{
			NewBlockQueued(new BlockPromise
			{
				Template = CurrentSiteTemplate.GetNextBlock((byte)RANDOMGENS.Default, BlockGenSpeedIncrease),
				Position = new Vector3(0f, BlockGenYPosition, LastBlockPosZ())
			});
		}
		foreach (BlockPromise blockPromise in ActiveBlocks)
			blockPromise.Block.UpdateManual(deltaTime);
	}

	public void CheckBackground(SiteTemplate siteTemplate) { }

	public Enums.Site CurrentSite => CurrentSiteTemplate.site;
	// A difficulty picked in the cheat panel caps the blocks; else the run's own.
	public Enums.BlockDifficulty CurrentMaxBlockDifficulty => CheatController.Instance.CurrentDifficulty != Enums.BlockDifficulty.None ? CheatController.Instance.CurrentDifficulty : currentMaxBlockDifficulty;

	public void TryIncreaseCurrentMaxBlockDifficultyByOneStep() { }

	public void SetCurrentMaxBlockDifficulty(Enums.BlockDifficulty difficulty)
	{
		currentMaxBlockDifficulty = difficulty;
	}
	
	public void ChangeGameMode(Enums.GameMode newGameMode, float changeDistance, bool checkControls = true) { }

	public void EndGameMode(float changeDistance) { }

	public void PlayerMovementStateChanged(Enums.MOVEMENTSTATE newMovementState)
	{
		LikesSystem.PlayerMovementStateChanged(newMovementState);
		// The action of the state left is over (done, unless the runner died), and the new state's action starts.
		if (likesAction != LikesAsset.ActionType.None)
		{
			if (newMovementState != Enums.MOVEMENTSTATE.Dead)
				LikesSystem.ActionPerformed(likesAction);
			LikesSystem.ActionEnded(likesAction);
		}
		switch (newMovementState)
		{
			case Enums.MOVEMENTSTATE.Jumping: likesAction = LikesAsset.ActionType.Jump; break;
			case Enums.MOVEMENTSTATE.Stumble: likesAction = LikesAsset.ActionType.Stumble; break;
			case Enums.MOVEMENTSTATE.Dropping: likesAction = LikesAsset.ActionType.FallInGap; break;
			case Enums.MOVEMENTSTATE.WallClimb: likesAction = LikesAsset.ActionType.JumpClimb; break;
			case Enums.MOVEMENTSTATE.Dead: likesAction = LikesAsset.ActionType.Collision; break;
			default: likesAction = LikesAsset.ActionType.None; break;
		}
		// Only the actions the likes asset names draw the crowd.
		if (LikesSystem.LikesAsset.GetActionIndex(likesAction) < 0)
			likesAction = LikesAsset.ActionType.None;
		if (likesAction != LikesAsset.ActionType.None)
			LikesSystem.ActionTriggered(likesAction, true);
	}

	public int CheckPlayerPosition() { return default; }

	// A mission that names a boss loads the site's boss block once, when the objective in play is the boss's (hit it,
	// defeat it).
	public BlockPromise TriggerLoadBossBlock()
	{
		if (MissionTracker == null || string.IsNullOrEmpty(CurrentMission.BossInfo) || MissionTracker.CurrentStar > 2 || bossController != null
			|| ActiveBlocks.Exists(p => p.Template.BlockType == Enums.BlockType.BossStartingBlock))
			return null;
		MissionObjectiveType objective = MissionObjectives[MissionTracker.CurrentStar].ObjectiveType;
		BlockInfo.BlockTemplate template = Array.Find(CurrentSiteTemplate.LevelBlockInfo.Blocks, b => b.BlockType == Enums.BlockType.BossStartingBlock);
		if (objective != MissionObjectiveType.ENEMY_HIT && objective != MissionObjectiveType.BOSS_DEFEATED || template == null)
			return null;
		BlockPromise blockPromise = new BlockPromise { Template = template, Position = new Vector3(0f, BlockGenYPosition, LastBlockPosZ()) };
		NewBlockQueued(blockPromise);
		return blockPromise;
	}

	// The runner is on the boss block: the HUD's health bar shows, the boss is placed ahead of the runner and wakes up.
	public void OntoBossBlock()
	{
		hasBossIntroduce = true;
		BossInfo bossInfo = GameConfigs.BossInfo.GetCurrentBossInfo();
		bossInfo.CurrentHP = bossInfo.HP;
		FindObjectOfType<BossHealthUI>(true).gameObject.SetActive(true);
		Vector3 position = new Vector3(0f, BlockGenYPosition, MainCharacterController.transform.position.z + bossInfo.playerDistance);
		bossController = Instantiate(Resources.Load<BossController>("Bosses/" + bossInfo.bossName), position, Quaternion.identity, Level);
		bossController.ActiveHealthBar();
		bossController.WakeUp();
		bossController.ChangeState(BossState.Wakeup);
	}


	public static float GetGroundYPos => default;

	public void ChangeGroundYPos(float change, float cameraYMax) { }

	public void ChangeCurrentSiteTemplate(SiteTemplate newSiteTemplate) { }

	public JobQueueJobs.LevelController_ChangeSite ChangeSite(Enums.Site newSite, bool resetBlockGenerationLimit, bool endOfRoad, float heightChange, Block block, bool insertAfterCurrent = false) { return default; }

	public void ChangeFogSiteTemplate(SiteTemplate siteTemplate, Enums.Site siteEncountered) { }

	public static bool AlwaysTryOptionalSiteChangeFirst(Enums.Site site) { return default; }

	public void ResetPowerUpLimits() { }

	public MoveTowardsTarget FlyCoinToPosition(LaneObject coinLaneObj, Vector3 targetPos, float movementSpeed = 0, bool checkLandingPos = true) { return default; }

	private Vector3 CheckLandingPosition(LaneObject landingObj, Vector3 targetPos)
	{
		//make sure we are not landing on platforms in the air, we want it to land on the floor.
		return default;
	}

	private void SetTunnelCurve(Block block) { }


	public static Transform InstantiateRotoNPC() { return default; }

	public static Transform InstantiatePlayer(Enums.Character character = Enums.Character.None, Enums.AccessoryType accessoryOverride = Enums.AccessoryType.COUNT, bool isSelected = true,
	Enums.CharacterType characterType = Enums.CharacterType.Player, bool clearPreviousAtlases = false, bool asyncMeshCombine = false, int overrideBodyColorIndex = -1)
	{
		return Instantiate(Resources.Load<Transform>("Characters/" + characterType), instance.StartingPosition.position, instance.StartingPosition.rotation);
	}

	private void initPlayerInstance()
	{
		MainCharacterController = InstantiatePlayer().GetComponent<MainCharacterController>();
		// The runner runs at its base speed until a boost adds to it; its skills start with full stamina,
		// and the power-up control uses the skill taken.
		PlayerController.Instance.RunSpeed = MainCharacterController.RunSpeed;
		MainCharacterController.BasicRunner.IsPlayerController = true;
		playerSkills = MainCharacterController.GetComponent<PlayerSkills>();
		playerSkills.Init(MainCharacterController);
		UIManager.Instance.powerupButton.onClick.AddListener(() => playerSkills.RequestSkillUse());
		MainCharacterController.ghostDataRecorder = MainCharacterController.BasicRunner.ghostDataRecorder;
		MainCharacterController.ghostDataRecorder.isPlayer = true;
	}

	//Instantiate ghost playering controllers to attach to the CharacterRenderer. Copies data from the main Character Renderer. Snapshot timeline should already be initialized as well (only relevant to single player runs).
	// The player's racer (on the player, which runs by itself), or one ghost racer for each stored run read for the race.
	public GameObject[] SpawnGhostPlaybackControllers(int amount, bool isMainChar)
	{
		if (isMainChar)
		{
			GhostPlaybackController body = MainCharacterController.gameObject.AddComponent<GhostPlaybackController>();
			body.isMainChar = true;
			body.mainCharacter = MainCharacterController;
			body.position = MainCharacterController.transform.position;
			return new[] { MainCharacterController.gameObject };
		}
		var ghosts = new GameObject[amount];
		var prefab = new AsyncLoad("Characters/Opponent") { asset = Resources.Load<GameObject>("Characters/Opponent") };
		var jobQueue = new JobQueue();
		for (int i = 0; i < amount; i++)
		{
			var create = new JobQueueJobs.CreateGhostController(ghostDataReads[i].ghostData.spot, 0, ghostDataReads[i], prefab);
			jobQueue.AddJob(create);
			jobQueue.Update(JobQueue.MaxSecondsPerFrame);
			ghosts[i] = create.instance;
			ghosts[i].name = "Ghost" + (i + 1);
			ghosts[i].GetComponent<GhostPlaybackController>().SetFinalTime();
		}
		return ghosts;
	}

	//fling character at any direction
	public void FlyCharacter(Transform obj, bool isPlayer, Enums.CollisionAnimType collisionAnimType, bool useUnscaledDeltaTime = false) { }

	//Fling this object to this location, in this angle on the X. Also spin it!
	public void FlyCharacterSide(Transform obj, bool right, bool checkLandingPos, bool unscaledDeltaTime) { }

	//Fling this object to this location, in this angle on the X. Also spin it!
	public void FlyCharacterBack(Transform obj, bool checkLandingPos, bool unscaledDeltaTime) { }

	/// <summary>
	/// Callers keep the returned MEC handle when they need to stop the flight early.
	/// </summary>
	public MEC.CoroutineHandle FlyObjectToPos(Transform obj, Vector3 targetPos, float duration, float arcHeight, bool checkLandingPos, float bounceReduction, int maxBounces, bool disableObjects, bool unscaledDeltaTime) { return default; }

	public static int MinLane => 0;
	public static int MaxLane => 2;

	//This will convert the lane index from the other end of the road if your new index is out of bounds on this one. If < minLane then add numLanes, if >= minLane then  minus numLanes.
	public static int GetWorldLane(int laneIndex, int laneCount) { return default; }

	//Some of the level generators like Halloween mode check if lanes are next to each other when deciding how many to add.
	public static bool IsLaneNextTo(int lane1, int lane2) { return default; }

	public static bool IsLaneOutOfBounds(int lane) { return default; }

	// integer version
	public static float GetLaneXPos(Enums.LANE lane, byte objectWidth = 1) { return ((sbyte)lane + (objectWidth - 1) * 0.5f) * LaneWidth; }


	//old
	public static int GetClosestLane(float xPosition) { return default; }

	public static Vector3 GetObjectRotation(Enums.LANE lane) { return default; }

	//Gets the level that should be associated with the given Y position
	public static Enums.LAYER GetLayer(float yPos) { return default; }

	//Gets the wolrd position for that layer
	public static float GetLayerYPos(float yPos) { return default; }
	public static float GetLayerYPos(Enums.LAYER layer) { return default; }

	//Gets the layer ceiling for that Y position
	public static float GetLayerYCeil(float y, int multiplier = 1) { return default; }
	public static float GetLayerYFloor(float y, int multiplier = 1) { return default; }

	//This helps to create a duplicate list of layers that have no repeating items
	public static Enums.LANE GetUniqueLayer(int index) { return default; }

	//Gets an object's y position based on the layer they are on
	public static float GetObjectYPos(Enums.LAYER layer) { return default; }

	public static Enums.LANE GetRandomLane(byte randomGenIndex) { return default; }
	public Enums.LANE GetRandomLane() { return default; }

	private static void CheckAndClearObjectPool(Prirarix.Base.ObjectPool pool) { }

	//method to delay camera adjust after initialize
	private IEnumerator ActivateMiddleCameraDelayed(float delay) { return default; }

	/// <summary>
	/// This is a Unity coroutine, unlike the MEC routines in this class. InitializeCoroutine holds
	/// its handle for StopCoroutine, and deactivating this GameObject also stops it.
	/// </summary>
	private IEnumerator Initialize(SiteTemplate template)
	{
		SetInitializeState((int)Enums.LevelInitializeState.Started);
		CurrentSiteTemplate = template;
		template.CategorizeBlocks();
		template.LoadBlocksToBeUsed((byte)RANDOMGENS.Default);
		for (int i = 0; template.GetSiteStartingBlock(i) != null; i++)
			NewBlockQueued(new BlockPromise { Template = template.GetSiteStartingBlock(i), Position = new Vector3(0f, BlockGenYPosition, LastBlockPosZ()) });
		TriggerLoadBossBlock();

		SetInitializeState((int)Enums.LevelInitializeState.InstantiatingCharacter);
		initPlayerInstance();
		GetCameraReferences();
		// The character's Start runs before the next frame's coroutines.
		yield return null;
		SetInitializeState((int)Enums.LevelInitializeState.CharacterInstantiated);
		SetInitializeState((int)Enums.LevelInitializeState.Done);
		StartRun();
	}

	public void StartRun()
	{
		StartCoroutine(RunStart());
	}

	// A race against bots: as many as the race shows at once, beside the player, each at its own pace.
	private void StartAutopilotBots()
	{
		int count = ResLoad.instance.GeneralConfigs.multiplayerSettings.maxVisibleCharacters;
		multiplayerController.SpawnAutopilotBots(out AutopilotController[] bots, count, 0f, 0f, true, true, false, 0, true);
		for (int i = 0; i < bots.Length; i++)
		{
			bots[i].name = "Bot" + (i + 1);
			bots[i].mainCharacter = MainCharacterController;
			bots[i].Settings = MainCharacterController.BasicRunner.Settings;
			bots[i].currentMovementSpeed = bots[i].Settings.MovementSpeed * (0.8f + 0.25f * RandomFloat((byte)RANDOMGENS.Generic));
			bots[i].position = bots[i].transform.position;
		}
	}

	// The race clock of every racer starts now, so a ghost's recorded run starts with the race. The time in
	// microseconds wraps at 32 bits; the race clock is the difference of two readings, so a long session keeps it.
	private void SetGhostTimestampOffset()
	{
		int offset = -(int)(long)(Time.time * 1000000.0);
		PlayerData.Instance.bodyController.timestampOffsetMicros = offset;
		foreach (GhostPlaybackController ghost in multiplayerController.playbackControllers)
			ghost.timestampOffsetMicros = offset;
		foreach (AutopilotController bot in multiplayerController.autopilotControllers)
			bot.timestampOffsetMicros = offset;
	}

	private BotPersonalityAsset.Personality[] GetRandomBotPersonalities(int count) { return default; }

	private IEnumerator SingleplayerPrepare()
	{
		MainCharacterController.ActiveController.ChangeMovementState(Enums.MOVEMENTSTATE.Running);
		// The run's HUD shows the coins taken.
		gameplayCanvas.UpdateCoinCountText(coinCount);
		yield break;
	}

	/// <summary>
	/// A race, under the lobby: the store's seed ghosts put in once per seed version, the stored runs of this arena
	/// found (bots where too few), the opponents and the player's racer spawned; once the lobby has closed, the race
	/// clock starts, the player's recording begins and everyone runs.
	/// </summary>
	private IEnumerator MultiplayerPrepare()
	{
		SceneSwitcher.LoadData loadData = SceneSwitcher.currentLoadData;
		GeneralConfigsAsset.MultiplayerSettings settings = ResLoad.instance.GeneralConfigs.multiplayerSettings;
		multiplayerController = new MultiplayerController { qualifierId = loadData.locationId, arenaId = loadData.raceId };
		Task.instance.characterNoObjectPrefabs = new[] { Resources.Load<GameObject>("Characters/Opponent") };
		int lobbyId = GUIManager.instance.ShowPanel(Prirarix.Base.GUIPANEL.UiCanvas_MultiplayerLobby, UiCanvas_MultiplayerLobby.GetArgs(settings.qualifierOpponentCount));
		var lobby = (UiCanvas_MultiplayerLobby)GUIManager.instance.openPanels.Find(panel => panel.id == lobbyId);
		lobby.UpdateLoadingStatus(UiCanvas_MultiplayerLobby.LoadingStatus.BlocksLoaded);

		Multiplayer multiplayer = ResLoad.instance.multiplayer;
		var seedVersion = new Prirarix.Database.DatabaseBase.JobReadString { read = true, value = ((int)Prirarix.Database.Database.KeyValueDevice.GhostDataSeedVersion).ToString(),
			statement = "SELECT IFNULL((SELECT value FROM " + Prirarix.Database.DatabaseBase.TABLE_KEYVALUES + " WHERE key = ?), '');" };
		Prirarix.Database.Database.instance.executeAsync(seedVersion);
		while (seedVersion.done == (byte)Prirarix.Database.DatabaseBase.JobDoneBase.NotDone)
			yield return null;
		if (seedVersion.value != multiplayer.seedGhostDataVersion.ToString())
		{
			Prirarix.Database.Database.instance.executeAsync(Prirarix.Database.DeleteGhostData.DeleteSeeds());
			foreach (Prirarix.Database.DatabaseBase.Job seed in multiplayer.SeedDataToDatabaseGhosts())
				Prirarix.Database.Database.instance.executeAsync(seed);
			Prirarix.Database.Database.instance.executeAsync(Prirarix.Database.Database.instance.createKeyvalue((int)Prirarix.Database.Database.KeyValueDevice.GhostDataSeedVersion, multiplayer.seedGhostDataVersion.ToString(), 0));
		}

		var finder = new MultiplayerController.GhostDataFinderSettings { amount = settings.qualifierOpponentCount, raceId = loadData.raceId, locationId = loadData.locationId };
		if (settings.ghostDataFindMode == MultiplayerController.GhostDataFinderSettings.GhostDataFindMode.Linear)
			finder.SetFindMode_Linear();
		yield return MultiplayerController.FindGhostData(finder);
		// The player runs from the first spot no ghost of this race took.
		multiplayerSpot = finder.results.Length;
		if (Task.opponentChoose == OpponentChoose.Bots)
			StartAutopilotBots();
		else
		{
			ghostDataReads = new List<Prirarix.Database.ReadGhostData>();
			foreach (Prirarix.Database.ListGhostData.GhostDataSmallInfo found in finder.results)
			{
				var read = new Prirarix.Database.ReadGhostData { rowid = found.rowid };
				Prirarix.Database.Database.instance.executeAsync(read);
				ghostDataReads.Add(read);
			}
			while (ghostDataReads.Exists(read => read.done == (byte)Prirarix.Database.DatabaseBase.JobDoneBase.NotDone))
				yield return null;
			foreach (GameObject ghost in SpawnGhostPlaybackControllers(ghostDataReads.Count, false))
				multiplayerController.playbackControllers.Add(ghost.GetComponent<GhostPlaybackController>());
		}
		PlayerData.Instance.bodyController = SpawnGhostPlaybackControllers(1, true)[0].GetComponent<GhostPlaybackController>();
		int opponents = multiplayerController.playbackControllers.Count + multiplayerController.autopilotControllers.Count;
		multiplayerController.opponentsAlive = opponents;
		lobby.RunnersLoading(opponents + 1);
		lobby.UpdateRunnersText(opponents + 1);
		lobby.UpdateLoadingStatus(UiCanvas_MultiplayerLobby.LoadingStatus.PlayersLoaded);
		lobby.UpdateLoadingStatus(UiCanvas_MultiplayerLobby.LoadingStatus.Done);
		while (!lobby.LobbyFadeOutAnimationFinished())
			yield return null;

		SetGhostTimestampOffset();
		MainCharacterController.ghostDataRecorder.Init();
		PlayerData.Instance.bodyController.isPlaying = true;
		foreach (GhostPlaybackController ghost in multiplayerController.playbackControllers)
			ghost.StartPlayback();
		foreach (AutopilotController bot in multiplayerController.autopilotControllers)
			bot.isPlaying = true;
		updateMultiplayerController = true;
		MainCharacterController.ActiveController.ChangeMovementState(Enums.MOVEMENTSTATE.Running);
	}
	[NonSerialized] private int multiplayerSpot;
	[NonSerialized] private List<Prirarix.Database.ReadGhostData> ghostDataReads;

	private IEnumerator RunStart()
	{
		if (RuntimeStatistics.instance.PlayMode == Enums.PLAYMODE.multiplayer)
			yield return MultiplayerPrepare();
		else
			yield return SingleplayerPrepare();
		RunStarted = true;
	}

	//used when save
	public void SubstractSaveMeCost()
	{
		PlayerData.Save.Coin -= ResLoad.instance.GeneralConfigs.SaveMeCoin;
		PlayerData.Instance.SaveGame();
	}

	public void SaveMeStart()
	{
		StartCoroutine(_SaveMeStart());
	}

	// The continue offer: an ad or coins take the runner out of Dead; closed without that, the run ends.
	private IEnumerator _SaveMeStart()
	{
		int panelId = GUIManager.instance.ShowPanel(Prirarix.Base.GUIPANEL.UICanvas_SaveMe);
		MovementController runner = MainCharacterController.ActiveController;
		while (runner.MovementState == Enums.MOVEMENTSTATE.Dead && GUIManager.instance.openPanels.Exists(p => p.id == panelId))
			yield return null;
		if (runner.MovementState == Enums.MOVEMENTSTATE.Dead)
			RunEnded(Analytics.GAME_RESULT.died);
		else
			GUIManager.instance.openPanels.Find(p => p.id == panelId)?.Close(false);
	}

	private void CheckPlayerTooFarBeforeMultiplayerAnimationsFinished() { }

	public void SyncLaneObjects(bool force = false) { }

	// The equipped choice and colour of each customization slot of the renderer; the slots it lacks stay -1 (none).
	public static unsafe void FillCustomizationChoices(Prirarix.GhostData.GhostDataRecorder ghostDataRecorder1, CharacterRendererAsset rendererAsset)
	{
		Prirarix.GhostData.MetaData metaData = ghostDataRecorder1.metaData;
		for (int i = 0; i < Prirarix.GhostData.MetaData.CustomizationSlotCount; i++)
		{
			bool equipped = rendererAsset != null && i < rendererAsset.customizationSlots.Length;
			metaData.customizationSlotChoices[i] = equipped ? (sbyte)IntValueController.GetValue(rendererAsset.customizationSlots[i].choiceIndexEquippedSaveValue) : (sbyte)-1;
			metaData.customizationSlotColors[i] = equipped ? (sbyte)IntValueController.GetValue(rendererAsset.customizationSlots[i].colorIndexEquippedSaveValue) : (sbyte)-1;
		}
		ghostDataRecorder1.metaData = metaData;
	}

	//in addition to the default level type effects you can add your own object pools here. It will be destoyed at the end of play.
	public JobQueue.JobBase CreateEffectPool(ResLoad.EffectPrefabs effectType, int capacity, Transform parent, short ensureCountAvailable) { return default; }

	//this is case enable or disable the path slice builder by distance with hystheresis.
	public void CheckEnablePathSliceBuilder() { }

	//method to pass through to the object pool.
	public EffectPlayer PlayEffect(ResLoad.EffectPrefabs effectType, Vector3 pos, [Optional] Transform followTarget, [Optional] LaneObject laneObject, float duration = 0, bool fixedPos = false,
	bool unscaledDeltaTime = false, bool usePoolOnly = false) { return default; }

	//couple emojis because they are additive. cap emojis to 5.
	public void PlayEmoji(LikesAsset.EmojiTypeFlags types, int count = 1, string actionName = "")
	{
		// The emoji particles stand over the runner, one system per emoji type in flag order (Like is 1 << 1).
		if (emojiParticleInfo == null)
		{
			emojiParticleInfo = Instantiate(Resources.Load<EmojiParticleInfo>(ResLoad.GetEffectPrefabPath(ResLoad.EffectPrefabs.Particle_Emoji)), MainCharacterController.transform);
			emojiParticles = emojiParticleInfo.particleParent.GetComponentsInChildren<ParticleSystem>(true);
		}
		List<int> indexes = new List<int>();
		for (int i = 0; i < emojiParticles.Length; i++)
			for (int j = 0; j < count && indexes.Count < 5 && ((int)types & (1 << (i + 1))) != 0; j++)
				indexes.Add(i);
		if (!string.IsNullOrEmpty(actionName))
			emojiParticleInfo.ShowActionText(actionName);
		StartCoroutine(PlayEmojiRoutine(indexes.ToArray()));
	}

	/// <summary>
	/// This is a Unity coroutine as well, so it ends if this GameObject is deactivated, which MEC
	/// routines here do not.
	/// </summary>
	private IEnumerator PlayEmojiRoutine(int[] indexes)
	{
		// One emoji a frame, so several rise one after another.
		foreach (int index in indexes)
		{
			EmitEmojiByIndex(index);
			yield return null;
		}
	}

	private void EmitEmojiByIndex(int index)
	{
		emojiParticles[index].Emit(1);
	}

	private void PlayRandomizedClip(Prirarix.Base.AudioEffectClips[] clips)
	{
		AudioSystem.instance.playEffectClip(clips[UnityEngine.Random.Range(0, clips.Length)], false);
	}

	//method to pass through to the character sound player
	public void PlayCharacterSound(Prirarix.Base.AudioEffectClips clip, bool isPlayerCharacter, bool force = false, float customVolume = -1, bool randomPitch = false) { }

	public void PlayCharacterSoundLooping(Prirarix.Base.AudioEffectLoopingClips clip, bool isPlayerCharacter)
	{
		if (isPlayerCharacter)
			AudioSystem.instance.CreateLoopingEffectSound(clip, 1f);
	}

	public void StopCharacterSoundLooping(Prirarix.Base.AudioEffectLoopingClips clip, bool isPlayerCharacter)
	{
		if (isPlayerCharacter)
			AudioSystem.instance.ClearLoopingEffectSound();
	}

	public void PlayBoostSound(bool isPlayerCharacter) { }

	public void PlayCollisionSound(bool isPlayerCharacter)
	{
		if (isPlayerCharacter)
			PlayRandomizedClip(new[] { Prirarix.Base.AudioEffectClips.SFX_Om_Collision_01, Prirarix.Base.AudioEffectClips.SFX_Om_Collision_02, Prirarix.Base.AudioEffectClips.SFX_Om_Collision_03 });
	}

	public void PlayDoubleJumpAndTrampolineSound(bool isPlayerCharacter) { }

	public void PlayWindowBreakSound(bool isPlayerCharacter) { }

	public void PlayGoalSound(bool isPlayerController) { }

	//same as PlayEffect but doesnt get an item from the pool.
	public EffectPlayer PlayEffectUnpooled(ResLoad.EffectPrefabs effectType, Vector3 pos, [Optional] Transform followTarget, [Optional] LaneObject laneObject, float duration = 0, bool unscaledDeltaTime = false) { return default; }

	private void PositionAndPlayEffect(EffectPlayer effectPlayer, Vector3 pos, Transform followTarget, LaneObject laneObject, float duration, bool fixedPos, bool unscaledDeltaTime) { }

	//the pos z has to be less than MaxBlockPromiseLength
	public Block GetBlockFromPositionZ(float posZ, bool alternativeRoute) { return default; }


	void CheckPlayerOutOfBounds(int moved) { }


	private void PlayerOutsideOfBounds(Enums.Site site, bool resetBlockGenerationLimit = false, bool changeSite = true) { }

	public static int RandomInt(int minInclusive, int maxInclusive, byte randomGenIndex = (byte)RANDOMGENS.Default)
	{
		return Mathf.Min(minInclusive + (int)(RandomFloat(randomGenIndex) * (maxInclusive - minInclusive + 1)), maxInclusive);
	}

	public static float RandomFloat(byte randomGenIndex = (byte)RANDOMGENS.Default)
	{
		return instance.randGens[randomGenIndex].NextFloat();
	}

	public static int ConvertStuntScoreToCoins(int score) { return default; }

	public JobQueueJobs.SuperHeroLanding StartSuperHeroLanding() { return default; }

	// The runner's metres count for the mission; a boss mission loads the boss block and the boss keeps its distance ahead.
	public void PlayerMovedForward(int distance, Enums.CharacterType characterType)
	{
		if (characterType != Enums.CharacterType.Player || MissionTracker == null)
			return;
		if (distance > 0)
			MissionTracker.UpdateProgress(distance, MissionObjectiveType.DISTANCE_RUN);
		TriggerLoadBossBlock();
		float playerPosZ = MainCharacterController.transform.position.z;
		BlockPromise bossBlock = ActiveBlocks.Find(p => p.Template.BlockType == Enums.BlockType.BossStartingBlock);
		if (!hasBossIntroduce && bossBlock != null && playerPosZ >= bossBlock.Position.z)
			OntoBossBlock();
		if (bossController != null)
		{
			Vector3 bossPosition = bossController.transform.position;
			bossController.transform.position = new Vector3(bossPosition.x, bossPosition.y, playerPosZ + bossController.BossInfo.playerDistance);
		}
	}

	public void ResetCheckPosDistanceCounter(float distanceAdded = 0) { }

	//I collectable shows up on every block that has a collectable this could become performance intensive as time goes on, so I can change this to only rotate collectables on the current block, and blocks that are within distance
	public void RotateAllCollectables() { }

	public float LastActiveBlockPosZ() { return default; }

	public float LastBlockPosZ()
	{
		return lastBlockPromise == null ? StartingPosition.position.z : lastBlockPromise.Position.z + lastBlockPromise.Distance();
	}

	public void UpdateCurrentBlockName() { }

	public bool AllBlocksActivated() { return default; }

	//Condition to check when switching between the straight and corner blocks
	public bool WaitingToEnterJunction() { return default; }

	//Condition to check when switching just after the team building blocks
	public bool WaitingToEnterJunctionNoActiveCheck() { return default; }

	public void NewBlockQueued(BlockPromise blockPromise, Enums.MovementDirection direction = Enums.MovementDirection.Forward)
	{
		ActiveBlocks.Add(blockPromise);
		lastBlockPromise = blockPromise;
		ActivatedBlocksCounter++;
		Block.SetupWithTemplate(MyJobQueue, (byte)RANDOMGENS.Default, false, blockPromise);
	}

	public void CheckEnergyCheckpointMissed() { }

	public BlockPromise SpawnEnergyCheckpoint(SiteTemplate siteTemplate) { return default; }

	public Enums.UsingPredefinedBlocks UsingPredefinedBlocks(Enums.Site site) { return default; }

	public int CurrentRunScore() { return default; }

	public void RunEnded(Analytics.GAME_RESULT gameResult)
	{
		if (runEndedCalled)
			return;
		RunEnding = true;
		runEndedCalled = true;
		runEndedResult = gameResult;
		LikesSystem.RunEnded();
		PlayerData.Instance.RecentCoinFromPlaying += coinCount;
		// A mission's result: GameplayManager.GameEnd recorded a won or failed one; a death keeps the stars earned, none
		// failing it. The next mission may unlock.
		if (CurrentMission != null)
		{
			if (gameResult != Analytics.GAME_RESULT.mission_complete && gameResult != Analytics.GAME_RESULT.mission_failed)
				PlayerData.Instance.SetRecentPlayedMission(CurrentMission.ID, DataCenter.Instance.missionStars);
			DataCenter.Instance.missionCoins = PlayerData.Instance.RecentCoinFromPlaying;
			PlayerData.Instance.UpdateAndSaveMissionState();
		}
		PlayerData.Instance.UpdateAndSaveCoin();
		PlayerData.Instance.SaveGame();
		if (multiplayerController != null) SaveGhostDataAsync(MainCharacterController.ghostDataRecorder, Mathf.RoundToInt(MainCharacterController.transform.position.z - StartingPosition.position.z));
		Main.instance.loadMenu("LevelLoading", Prirarix.Base.GAMESTATE.RunEnding);
	}

	/// <summary>
	/// The race's recording, with its metadata (arena, qualifier, the player's spot, the race time and distance run),
	/// queued into the store as a GhostData row for the next races of this arena.
	/// </summary>
	public void SaveGhostDataAsync(Prirarix.GhostData.GhostDataRecorder ghostDataRecorder, int distanceTravelled)
	{
		SceneSwitcher.LoadData loadData = SceneSwitcher.currentLoadData;
		GhostPlaybackController body = PlayerData.Instance.bodyController;
		int runDurationMillis = body.runEnded ? Mathf.RoundToInt(body.runEndedTime * 1000f) : body.currentTimestampMicros / 1000;
		var metaData = new Prirarix.GhostData.MetaData(Multiplayer.MULTIPLAYER_BLOCK_DATA_VERSION, (short)loadData.raceId, (byte)loadData.locationId, (short)multiplayerSpot,
			(Enums.Character)PlayerData.Instance.savedCharacter, runDurationMillis, distanceTravelled, coinCount, Prirarix.GhostData.MetaData.RandomGeneratedPlayerId);
		metaData.timestamp = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		metaData.runId = GetRandomRunId(new MersenneTwister.MTRandom());
		ghostDataRecorder.metaData = metaData;
		FillCustomizationChoices(ghostDataRecorder, null);
		Prirarix.Database.DatabaseBase._instance.executeAsync(new Prirarix.Database.CreateGhostData
		{
			ghostData = new Prirarix.Database.ReadGhostData.GhostData
			{
				multiplayerVersion = metaData.multiplayerVersion, arenaId = loadData.raceId, qualifierId = loadData.locationId, spot = multiplayerSpot,
				timestamp = metaData.timestamp, score = coinCount, distance = distanceTravelled, characterId = (int)metaData.characterId, runId = metaData.runId,
				rawData = new HugeByteArray { data = ghostDataRecorder.Serialize() }
			}
		});
	}

	// A positive id of 48 random bits (a run id of 0 or below marks seed data).
	public static long GetRandomRunId(MersenneTwister.MTRandom mtRandom)
	{
		return 1 + ((long)(mtRandom.NextFloat() * 16777216f) << 24) + (long)(mtRandom.NextFloat() * 16777216f);
	}

	// What block are you generating the state for?
	public static string GetCurrentBlockString() { return default; }

	public void CheckCurrentBlockChanged() { }

	/// <summary>
	/// One way to reduce generation lag is to disable all lane objects during generation and enable them back when the player is very close to them. This is currently too hard, but there is definitely a benefit because we are also drawing shadow pieces, and other stuff. protect myself from invalid index.
	/// </summary>
	public void ExitingBlockBecauseOfTransition(Block block) { }

	//you could use it through the inspector, but i sometimes use for live tweaking
	protected void SetCurrentBlock(Block block) { }

	//character controller and main controller must handle ghost data playback skips in the function (e.g. stamina, itembox drops, skills...)
	public void ConsumeStamina(float amount, bool isPlayer)
	{
		if (isPlayer)
			playerSkills.ConsumeStamina(amount);
	}

	public void AddStamina(float amount, bool isPlayer)
	{
		if (isPlayer)
			playerSkills.SetStamina(Mathf.Min(playerSkills.Stamina + amount, General.LevelBalance.StaminaMax));
	}

	public void StopAllSkills(bool isPlayer)
	{
		playerSkills.StopAllSkills(isPlayer);
	}

	public void SetSiteDistanceTimer(Enums.Site site, float distanceUsed = 0) { }

	private void SetInitializeState(int value)
	{
		InitializeState = value;
	}

	public Vector3 GetClosestSafespot(Vector3 position) { return default; }

	// Past the line the runner stops, and stands a second.
	public IEnumerator PlayCharacterFinishSequence(BasicRunnerController controller)
	{
		controller.goalReached = true;
		controller.ChangeMovementState(Enums.MOVEMENTSTATE.Idle);
		yield return new WaitForSeconds(1f);
	}

	// The player's racer crossed the finish line: its recording ends, and its race is over (the others run on).
	public void MultiplayerFinishlineReached()
	{
		RunGoalReached = true;
		MainCharacterController.ghostDataRecorder.Finishline((int)(long)(Time.time * 1000000.0));
		multiplayerController.RunEnded();
		StartCoroutine(MultiplayerFinishSequence());
	}

	// After the runner's finish, the podium shows the placements.
	public IEnumerator MultiplayerFinishSequence()
	{
		yield return PlayCharacterFinishSequence(MainCharacterController.BasicRunner);
		GUIManager.instance.ShowPanel(Prirarix.Base.GUIPANEL.UiCanvas_MultiplayerPodiumScreen, UiCanvas_MultiplayerPodiumScreen.GetArgs(multiplayerController.placements.Count - 1));
	}

    /// <summary>
    /// Serializable value type, so Unity shows and saves an array of these in the inspector. A
    /// default instance holds 0 for both positions.
    /// </summary>
    [Serializable]
	public struct PowerupSpawnLimit
	{
		public float LimitWorldPosZ;
		public float LastSpawnWorldPosZ;

		public PowerupSpawnLimit(float limitWorldPosZ, float lastSpawnWorldPosZ)
		{
			LimitWorldPosZ = limitWorldPosZ;
			LastSpawnWorldPosZ = lastSpawnWorldPosZ;
		}
	}

	public class MovePlayerBackToBounds : JobQueue.JobBase
	{
		public MovePlayerBackToBounds() { }

		public override UPDATE_STATUS Update(JobQueue jobQueue) { return default; }
	}

	/// <summary>
	/// Backed by byte so a member casts straight to the randomGenIndex parameters. Values follow
	/// declaration order, Default 0 through Generic 4, so inserting or reordering members shifts
	/// the index of every member after it.
	/// </summary>
	public enum RANDOMGENS : byte
	{
		Default,
		Update_CheckPlayerPosition,
		Update_CheckChangeSite,
		BasicRunnerController,
		Generic,
		/// <summary>
		/// Keep this last. Its value, 5, is the number of generators, and a member added after it
		/// falls outside that count.
		/// </summary>
		COUNT
	}
}

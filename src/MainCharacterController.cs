/*
 * Turns a pointer press-and-release into a swipe, classifies it by its larger axis against a
 * configured threshold, and forwards the swipe's signed size to whichever movement controller is
 * active. Awake makes the basic runner the active controller, so Update's swipes reach it from the
 * first frame. Alongside input, the character works out how far a lane is clear from the path
 * slice for its row and adjusts run speed through the runner's boost modifier. The nested
 * SafeLane, CharacterState and EndGameSituation types hold lane checks and run outcomes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Cinemachine;
using Prirarix.GhostData;
using UnityEngine;

public class MainCharacterController : CharacterController
{
	private void Awake()
	{
		ActiveController = BasicRunner;
		// The array is static, so all instances share it and each Awake replaces it with this
		// object's colliders and its children's, leaving out inactive ones.
		playerColliders = GetComponentsInChildren<Collider>();
	}

	private void Start()
	{
	}

	/// <summary>
	/// Only mouse button 0 is polled, so the swipe is measured in screen pixels between the down
	/// and up frames.
	/// </summary>
	private void Update()
	{
		// A swipe is read from where the pointer went down to where it came up.
		if (Input.GetMouseButtonDown(0))
			swipeStartPosition = Input.mousePosition;
		else if (Input.GetMouseButtonUp(0))
			HandleSwipeInput(Input.mousePosition.x - swipeStartPosition.x, Input.mousePosition.y - swipeStartPosition.y);
	}

	public override void SetItemHighJumpEnabled(bool enabled)
	{
	}

	public override void DestroyVehicle()
	{
	}

	public void DisableAllControllers()
	{
	}

	public void DisableCharacter()
	{
	}

	public void EnableCharacter()
	{
	}

	public void CheckGameMode(float changeDistance)
	{
	}

	private void ChangeActiveController(MovementController nextActiveController, float changeDistance, bool changeCurveSettings = true)
	{
	}

	public float GetDefaultModeMovementSpeed()
	{
		return 0f;
	}

	public float GetMovementSpeed()
	{
		return 0f;
	}

	public float GetDefaultModeBaseMovementSpeed()
	{
		return 0f;
	}

	public float GetBaseMovementSpeed()
	{
		return 0f;
	}

	public bool continueTimerRunning { get; private set; }

	public global::MainCharacterController.CharacterState State
	{
		get
		{
			return default(global::MainCharacterController.CharacterState);
		}
		set
		{
		}
	}

	public bool AllowCameraControl
	{
		get
		{
			return false;
		}
	}

	public void HandleTapStart()
	{
	}

	public void HandleTapEnd()
	{
	}

	public bool HandleHold()
	{
		return false;
	}

	/// <summary>
	/// Ties go to the horizontal axis. For example, with a threshold of 50, dx = -80 and dy = 30
	/// give Left, and MoveLeft receives 80, since each move call gets a positive size. Below the
	/// threshold the result is None, no controller is called and lastSwipeType keeps its old value.
	/// </summary>
	public Enums.SWIPETYPE HandleSwipeInput(float distanceX, float distanceY)
	{
		float threshold = ResLoad.instance.GeneralConfigs.swipeSettings.SwipeThreshold;
		Enums.SWIPETYPE swipeType = Enums.SWIPETYPE.None;
		if (Mathf.Abs(distanceX) >= Mathf.Abs(distanceY))
		{
			if (Mathf.Abs(distanceX) >= threshold)
				swipeType = distanceX < 0f ? Enums.SWIPETYPE.Left : Enums.SWIPETYPE.Right;
		}
		else if (Mathf.Abs(distanceY) >= threshold)
			swipeType = distanceY > 0f ? Enums.SWIPETYPE.Up : Enums.SWIPETYPE.Down;
		if (swipeType == Enums.SWIPETYPE.None)
			return swipeType;
		// Set before the move, so a jump can read which way it was asked for.
		lastSwipeType = swipeType;
		switch (swipeType)
		{
			case Enums.SWIPETYPE.Left:
				ActiveController.MoveLeft(-distanceX);
				break;
			case Enums.SWIPETYPE.Right:
				ActiveController.MoveRight(distanceX);
				break;
			case Enums.SWIPETYPE.Up:
				ActiveController.Jump(distanceY);
				break;
			case Enums.SWIPETYPE.Down:
				ActiveController.Slide(-distanceY);
				break;
		}
		return swipeType;
	}

	[Conditional("UNITY_EDITOR")]
	public void CheckKeyboardInput()
	{
	}

	public void SideCollision()
	{
	}

	protected void CheckFullHitState()
	{
	}

	protected void CheckPartialHitState()
	{
	}

	// A continued run: the active controller leaves Dead.
	public void Continue()
	{
		ActiveController.Continue();
	}

	public void MoveToSafeLane(bool allowMoveForward, bool allowDoubleLaneChange)
	{
	}

	public void MoveToSafeContinueSpot(int safetyCounter = 20)
	{
	}

	/// <summary>
	/// Returns the first index whose value is within 1E-11 of the minimum, so [3, 1, 1] gives index
	/// 1 with bestValue 1. An empty array makes Enumerable.Min throw. If no element matches, the
	/// result is -1 with a fixed fallback value.
	/// </summary>
	private static int GetBestIndex(float[] arr, out float bestValue)
	{
		float num = Enumerable.Min(arr);
		for (int i = 0; i < arr.Length; i++)
		{
			if (Math.Abs(arr[i] - num) < 1E-11f)
			{
				bestValue = arr[i];
				return i;
			}
		}
		bestValue = 12345f;
		return -1;
	}

	private void WarpToPos(Vector3 pos, int row, int col, int safetyCounter = 20)
	{
	}

	public static float LaneSafeDistanceLeft(int row, int col, float posZ, bool allowSearchBelow = true, float minDistanceOnTrigger = 0f)
	{
		return 0f;
	}

	/// <summary>
	/// Picks a lane and collision query based on whether the release direction's sign matches the
	/// slice's tMove sign. Unity's Mathf.Sign returns 1 for zero, so a zero counts as positive in
	/// that check.
	/// </summary>
	private float GetSliceDistanceLeft(int row, int col, float posZ, out PathSliceBuilder.FieldType fieldType, out PathSliceBuilder.ForceChange forceChange)
	{
		fieldType = default(PathSliceBuilder.FieldType);
		forceChange = default(PathSliceBuilder.ForceChange);
		PathSlice pathSlice = this.pathSliceGeneratorController.GetPathSlice(row);

		float num2;
		if (Mathf.Sign((float)this.BasicRunner.release.direction) != Mathf.Sign(pathSlice.tMove))
		{
			// The row comes from posZ wrapped by half the vehicle count, and it offsets the
			// release's starting lane.
			int num = PathSlice.CalcPathSliceRowFromOffsetMeters(posZ) % (PathSliceBuilder.SetOfLane.VEHICLE_COUNT_IN_PATH / 2);
			int lane = this.BasicRunner.release.fromLane + num;
			PathSliceBuilder.FieldType outType = fieldType;
			num2 = pathSlice.DistanceUntilNextCollide(lane, 0, 0, false, this.maxTrackCollideDistance[0], true, false, out outType);
			fieldType = outType;
			// Rounds the distance up to a multiple of 5, so 12 becomes 15 and 15 stays 15.
			num2 = Mathf.Ceil(num2 / 5f) * 5f;
		}
		else
		{
			int currentLane = this.BasicRunner.nextChange.CurrentLane;
			int num3 = PathSlice.CalcPathSliceRowFromOffsetMeters(posZ) % (PathSliceBuilder.SetOfLane.VEHICLE_COUNT_IN_PATH / 2);
			int num4 = 0;
			// If instant lane change is allowed, or the row already equals 1 - currentLane, the
			// row is instead recomputed as 1 or 0 from posZ. For example, row 0 with posZ 3 gives
			// 1, since 3 >= 2.5.
			if (num3 != 1 - currentLane && !ControllerSettings.Instance.AllowInstantLaneChange)
			{
				// num4 is only ever -1, 0 or 1, and nonzero asks DistanceUntilNextCollide for the
				// lane-change query.
				num4 = (int)Mathf.Sign((float)num3 - this.BasicRunner.nextChange.GetStepSize());
			}
			else
			{
				num3 = (posZ >= (float)(5 * num3) + 2.5f) ? 1 : 0;
			}
			PathSliceBuilder.FieldType outType2 = fieldType;
			num2 = pathSlice.DistanceUntilNextCollide(currentLane, 0, 0, false, num4 != 0, true, num3 != col, out outType2);
			fieldType = outType2;
			num2 = Mathf.Ceil(num2 / 5f) * 5f;
			// Caps the distance at posZ - 2.5. For example, posZ 10, distance 5 and Width 1 give
			// 3.5 > 0, so the result becomes 7.5.
			if (num3 == 1 && posZ - 2.5f - num2 + this.Width > 0f)
			{
				num2 = posZ - 2.5f;
			}
		}
		return num2;
	}

	public RaycastHit RaycastObjectInLane(int lane, Vector3 pos, float distance)
	{
		return default(RaycastHit);
	}

	public MainCharacterController.SafeLane GetSafeLaneBoxCast(float checkDistance)
	{
		return default(MainCharacterController.SafeLane);
	}

	private void ContinueTimerEnded()
	{
	}

	public void AutoResumeRun()
	{
	}

	public void SaveGhostData()
	{
	}

	public void RunResumed()
	{
	}

	public void IncreaseSpeed(bool checkMinSpeed = true)
	{
	}

	public bool CheckMinSpeedReached()
	{
		return false;
	}

	public void SetSpeed(int step)
	{
	}

	public void StartAutopilot()
	{
	}

	public void StopAutopilot()
	{
	}

	public void GeneralConfigsReload()
	{
	}

	public List<LaneObject> GetCollectablesInFront(float range)
	{
		return null;
	}

	public bool CheckImmortality()
	{
		return false;
	}

	private void OnDestroy()
	{
	}

	public int CurrentTimestampMicros()
	{
		return 0;
	}

	public struct SafeLane
	{
		/// <summary>
		/// A struct constructor must assign every field, so used, isHole and obstacleZ always start
		/// as false, false and 0 whatever the arguments.
		/// </summary>
		public SafeLane(int lane, bool needToJump, bool needToSlide, bool isBad, bool isRamp)
		{
			this.lane = lane;
			this.needToJump = needToJump;
			this.needToSlide = needToSlide;
			this.isRamp = isRamp;
			this.isBad = isBad;
			this.used = false;
			this.isHole = false;
			this.obstacleZ = 0f;
		}

		public int lane;

		public bool needToJump;

		public bool needToSlide;

		public bool isRamp;

		public bool isBad;

		public bool used;

		public bool isHole;

		public float obstacleZ;
	}

	public enum CharacterState : sbyte
	{
		Alive,
		Dead,
		Paused
	}

	public enum EndGameSituation : sbyte
	{
		None,
		Collision,
		Drop,
		MissionTargetReached,
		MissionOutOfEnergy,
		MultiplayerWin
	}

	public delegate void ContinueTimer_delegate();

	[NonSerialized]
	private global::MainCharacterController.CharacterState MyState;

	public BasicRunnerController BasicRunner;

	/// <summary>
	/// Only element 0 is read, and it is passed as a flag to DistanceUntilNextCollide.
	/// </summary>
	public bool[] maxTrackCollideDistance = { true };

	/// <summary>
	/// Reads the builder's singleton on every access, so it follows whatever instance is current.
	/// </summary>
	public PathSliceBuilder pathSliceGeneratorController => PathSliceBuilder.Instance;

	/// <summary>
	/// The diameter of the runner's standing collider. GetSliceDistanceLeft adds it when deciding
	/// whether to cap the distance.
	/// </summary>
	public float Width => BasicRunner.StandCollider.radius * 2f;

	public float GetLaneWidth() => LevelController.LaneWidth;

	public Vector3 WorldPosition => transform.position;

	public void AddToWorldPositon(Vector3 offset)
	{
		transform.position += offset;
	}

	[NonSerialized]
	public MovementController ActiveController;

	[NonSerialized]
	public MovementController PreviousController;

	[NonSerialized]
	public LevelTrigger GameModeActivator;

	[NonSerialized]
	public CinemachineImpulseSource cameraImpulseSource;

	[NonSerialized]
	private bool FullHitOn;

	[NonSerialized]
	private bool PartialHitOn;

	[NonSerialized]
	private float FullHitTime;

	[NonSerialized]
	private float PartialHitTime;

	[NonSerialized]
	private float HitDuration;

	/// <summary>
	/// Written only by HandleSwipeInput, and only for a swipe that got past the threshold.
	/// </summary>
	[NonSerialized]
	public Enums.SWIPETYPE lastSwipeType;

	[NonSerialized]
	public bool trackStuntLaneMisses;

	[NonSerialized]
	public bool stuntLaneMissed;

	[NonSerialized]
	private bool isInvulnerable;

	private bool IsHolding;

	/// <summary>
	/// Set on the press frame and read on the release frame. It is never cleared, so a release with
	/// no recorded press measures from the last press.
	/// </summary>
	[NonSerialized]
	private Vector3 swipeStartPosition;

	[NonSerialized]
	public int Step;

	[NonSerialized]
	public GhostDataRecorder ghostDataRecorder;

	public ParticleSystem boostEffect;
	public GameObject frontTrailPrefabBoost, rearLeftTrailPrefabBoost, rearRightTrailPrefabBoost;
	public Transform frontTrailObject, rearLeftTrailObject, rearRightTrailObject;
	[NonSerialized]
	public TrailRenderer frontTrail, rearLeftTrail, rearRightTrail;
	// The runner's speed: its movement speed times the boost's modifier.
	public float RunSpeed
	{
		get { return BasicRunner.Settings.MovementSpeed * BasicRunner.SpeedBoostModifier; }
		// Stores the speed as a ratio to the base speed. With MovementSpeed 10, setting 15 gives a
		// modifier of 1.5, and the getter then returns 15. A zero MovementSpeed gives an infinite
		// or NaN modifier, because float division does not throw.
		set { BasicRunner.SpeedBoostModifier = value / BasicRunner.Settings.MovementSpeed; }
	}
	[NonSerialized]
	public List<LaneObject> Crushables = new List<LaneObject>();
	[NonSerialized]
	public int MultiHitsCounter, PickUpsCounter;
	private static Collider[] playerColliders;
}

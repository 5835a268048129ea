using Cinemachine;
using DG.Tweening;
using MEC;
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// A lane obstacle or collectable placed on a Block. It carries its type, size, effect and pooling
/// setup, and hooks for hits, fly-off and lane queries.
/// </summary>
public class LaneObject : MonoBehaviour
{
	public static readonly int ResetId;

	public static readonly int MovingId;

	public static readonly int LoopId;

	public static readonly int BlendId;

	public string AssetName;

	public List<string> OldAssetNames;

	public Enums.LaneObjectType ObjectType;

	public Enums.LaneObjectGroupType GroupType;

	public Enums.LaneObjectDestroyType destroyType;

	public Enums.CollisionAnimType[] collisionAnimTypes;

	public ResLoad.EffectPrefabs HitEffect;

	public Prirarix.Base.AudioEffectClips SoundEffect;

	public Prirarix.Base.AudioEffectClips SoundEffectOnReact;

	[EnumMask]
	public Enums.LaneObjectFlags flags;

	public Transform LaneObjectGraphics;

	public Transform HidableGraphics;

	public Collider MyCollider;

	public Transform MyColliderHolder;

	public Transform RampCollider;

	public Transform Shadow;

	/// <summary>
	/// Height class used by CalculateColliderSize to stretch the collider upward.
	/// </summary>
	public Enums.LaneObjectHeight LaneObjectHeight = Enums.LaneObjectHeight.Ignore;

	public byte LaneObjectWidth = 5;

	/// <summary>
	/// Only NONE lets the height class change the collider size. Any hole size keeps the measured
	/// size as it is.
	/// </summary>
	public Enums.HOLESIZE HoleSize = Enums.HOLESIZE.NoHole;

	public bool CustomShape = false;

	public ShaderValuesSetter MyShaderValueSetter;

	public Renderer RandomizeColorRenderer;

	[NonSerialized]
	public Vector3 TargetWorldPosition;

	[NonSerialized]
	public Vector3 InitialLocalPosition;

	[NonSerialized]
	public Transform MyTransform;

	[NonSerialized]
	public Block MyBlock;

	[NonSerialized]
	public Block originalBlock;

	[NonSerialized]
	public LaneObject MyParentObject;

	[NonSerialized]
	public int MySiblingIndex;

	[NonSerialized]
	public bool isChild = false;

	[NonSerialized]
	private LaneObject[] MyChildObjects;

	[NonSerialized]
	public Prirarix.Base.ObjectPool.ObjectPoolItem MyPoolItem;

	[NonSerialized]
	public byte isExtraCollectable;

	[Header("Effect")]
	public Enums.EffectType ObstacleEffectType = Enums.EffectType.None;

	public ResLoad.EffectPrefabs ParticleEffect;

	public Animator EffectAnimator;

	public bool EffectTriggeredByCol;

	public bool TriggeredOnce;

	public float MinimumReactDist;

	public float ReactionSpeed;

	public float DistanceBetweenEffects;

	[Tooltip("isAvailable, currentHealth, maxPossibleHealth, ammoNeededToOverrideHp\n" +
	         "When toggled available, ammoNeededToOverrideHp can make it even more difficult than max possible health" +
	         ", which makes floorSpikes consume ammo to destroy")]
	public Vector4 healthCheck;

	[NonSerialized]
	public float ReactToPlayerDist;

	private float MovementSpeed;

	private Enums.MovementDirection MovementDirection;

	private float StoppingDistance;

	private float InteractDistance;

	private Enums.ObstaclePropertFlags propertyFlags = Enums.ObstaclePropertFlags.None;

	[NonSerialized]
	public bool GroupParent;

	[NonSerialized]
	public Enums.GroupCurve groupCurve = Enums.GroupCurve.None;

	[NonSerialized]
	public Enums.POWERUPSPAWNGROUP spawnGroup = Enums.POWERUPSPAWNGROUP.None;

	[NonSerialized]
	public CoroutineHandle flyOffCoroutineHandle;

	[NonSerialized]
	public MoveTowardsTarget moveTowardsTarget = null;

	[NonSerialized]
	public bool HighLightInEditor = false;

	private bool IsFirstInit = true;

	private float m_ReactionSpeed;

	private bool m_triggered = false;

	private bool m_ghostHitEventRecorded = false;

	private Enums.EffectType m_nextEffectType;

	private bool ShadowDisabled;

	private bool updatePaused;

	private void OnDisable()
	{
	}

	protected void OnDestroy()
	{
	}

	public Vector3 ObstacleCenter
	{
		get
		{
			return Vector3.zero;
		}
	}

	public Vector3 ObstacleSize
	{
		get
		{
			return Vector3.zero;
		}
	}

	public static GeneralConfigsAsset General => null;

	private void Awake()
	{
		MyTransform = transform;
	}

	private void Start()
	{
	}

	public void UpdateManual(float deltaTime) { }

	public void Init(bool canMove = true) { }

	public void Setup(Block block, int index, BlockInfo.LaneObject laneObject, bool isChild = false, LaneObject objectParent = default)
	{
		MyBlock = block;
		originalBlock = block;
		MySiblingIndex = index;
		this.isChild = isChild;
		MyParentObject = objectParent;
		InitialLocalPosition = MyTransform.localPosition;
	}

	public void SyncObstacleWithTimestamp() { }

	private void SyncObstacleWithTimestampImpl() { }

	public void SetMyBlock(Block block) { }

	public void CheckIfNeedToUpdate() { }

	public static void RandomizeColor(Renderer renderer) { }

	private void DisableShadow() { }

	private void RotateRampToScale(float scale) { }

	public static void GetScaledRampRotation(float scale, ref Vector3 rampPosition, Vector3 frontPosition, ref Vector3 rampLocalEulerAngles, ref Vector3 rampColliderSize) { }

	public void SetChild(int childIndex, LaneObject childObject) { }

	public LaneObject[] GetChildren()
	{
		return null;
	}

	public static void CalculateAndSetColliderSize(Collider collider, byte obstacleWidth, Enums.LaneObjectHeight obstacleHeight, Enums.HOLESIZE holeSize)
	{
	}

	/// <summary>
	/// Reads the size and center from the collider and passes them to the vector overload. A
	/// BoxCollider gives its own local size and center. Any other collider gives its world-space
	/// bounds instead.
	/// </summary>
	public static void CalculateColliderSize(Collider collider, byte obstacleWidth, Enums.LaneObjectHeight obstacleHeight, Enums.HOLESIZE holeSize, out Vector3 outSize, out Vector3 outCenter)
	{
		// Defaults used when no collider is given. With a y of 0, any positive height from the
		// class is applied. For example, a height of 3 gives a size of (27, 3, 0).
		Vector3 size = new Vector3(27f, 0f, 0f);
		Vector3 center = new Vector3(8f, 0f, 0f);
		if (collider != null)
		{
			size = ((collider as BoxCollider) != null) ? (collider as BoxCollider).size : collider.bounds.size;
			center = ((collider as BoxCollider) != null) ? (collider as BoxCollider).center : collider.bounds.center;
		}
		CalculateColliderSize(size, center, obstacleWidth, obstacleHeight, holeSize, out outSize, out outCenter);
	}

	/// <summary>
	/// The collider can only grow in y, and only when there is no hole. Both x and z and the center
	/// are always passed through unchanged. For example, size (3, 2, 1) with a height of 4 becomes
	/// (3, 4, 1), while a height of 1 leaves it at (3, 2, 1).
	/// </summary>
	public static void CalculateColliderSize(Vector3 colSize, Vector3 colCenter, byte obstacleWidth, Enums.LaneObjectHeight obstacleHeight, Enums.HOLESIZE holeSize, out Vector3 outSize, out Vector3 outCenter)
	{
		// The outputs start as copies of the inputs, so every path that skips the override returns
		// the collider as measured.
		outSize = colSize;
		outCenter = colCenter;
		if (holeSize == Enums.HOLESIZE.NoHole)
		{
			float height = GetHeight(obstacleHeight);
			// The override applies only when the class height is positive and taller than the
			// current y. This keeps tall custom colliders from being shrunk to the class height.
			if (!(height <= 0f) && !(height <= colSize.y))
			{
				outSize = new Vector3(outSize.x, height, outSize.z);
			}
		}
	}

	public Enums.LAYER GetTopLayer()
	{
		return default(Enums.LAYER);
	}

	public static float GetHeight(Enums.LaneObjectHeight obstacleHeight)
	{
		return 0f;
	}

	public void ProcessHit(MovementController charController, RaycastHit hit)
	{
		// A collectable is taken (a coin counts for the run and its mission); an obstacle stops the runner.
		if (IsCollectable)
		{
			if (ObjectType == Enums.LaneObjectType.Collectable_Coin)
			{
				LevelController.instance.coinCount++;
				if (LevelController.instance.MissionTracker != null)
					LevelController.instance.MissionTracker.UpdateProgress(1f, MissionObjectiveType.COIN_COLLECTING);
			}
			gameObject.SetActive(false);
			return;
		}
		charController.FrontCollisionRegistered();
	}

	public void ProcessGhostEventHit()
	{
	}

	public void SetCollisionAnim(Enums.CollisionAnimType collisionAnimType)
	{
	}

	public Enums.CollisionAnimType GetRandomCollisionAnim()
	{
		return default(Enums.CollisionAnimType);
	}

	public bool HasCollisionAnim(Enums.CollisionAnimType collisionAnimType)
	{
		return false;
	}

	public bool MimickingLanePart => false;

	public bool IsSunken => false;

	public bool CanSink => false;

	private float GetAdjustedReactToPlayerDist(float originalReactToPlayerDist)
	{
		return 0f;
	}

	private void TriggerEffect(Enums.EffectType effectType, bool fastforwrdEffect = false) { }

	private void debugAnimatorNULL()
	{
	}

	public void ClearMoveTowards()
	{
	}

	public void AboutToReturnToPool(Block originalBlock)
	{
	}

	public bool IsMovingObject()
	{
		return false;
	}

	public bool CanBeDestroyed
	{
		get
		{
			return false;
		}
	}

	public bool IsCollectable
	{
		get
		{
			return Gval.IsCollectable(ObjectType);
		}
	}

	public void EnableColliders(bool enable) { }

	public void FlyOff(bool playDestroyEffect, bool warnIfDouble = false)
	{
	}

	private IEnumerator<float> FlyOffHandler()
	{
		return null;
	}

	public void FlyOffEnd() { }

	public void PlayDestroyEffect() { }

	public Vector3 GetCurvedChildOffset(int childIndex, float speed = 1f)
	{
		return Vector3.zero;
	}

	public Vector3 GetCenterPosition => Vector3.zero;

	public Vector3 GetFrontPosition => Vector3.zero;

	public Vector3 GetBackPosition => Vector3.zero;

	public Vector3 GetTopPosition => Vector3.zero;

	public Vector3 GetBottomPosition => Vector3.zero;

	public int GetOccupiedLane()
	{
		return 0;
	}

	public void GetOccupiedLanes(List<int> lanes)
	{
	}

	public bool CheckFlag(Enums.LaneObjectFlags flag)
	{
		return false;
	}

	public string GetBlockDebugString()
	{
		return null;
	}

	static LaneObject()
	{
	}
}

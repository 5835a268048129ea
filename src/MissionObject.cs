using System;
using System.Collections.Generic;
using MEC;
using UnityEngine;

// Token: 0x020001C5 RID: 453
public partial class MissionObject : MonoBehaviour
{
	// Token: 0x06000C68 RID: 3176 RVA: 0x000D7CE5 File Offset: 0x000D5EE5
	private void Awake()
	{
		// The transform is cached for ObjectReached and per-frame use.
		this.myTransform = base.transform;
	}

	// Token: 0x06000C69 RID: 3177 RVA: 0x000D7CF3 File Offset: 0x000D5EF3
	private void Start()
	{
		if (this.animator != null)
		{
			// Start animation length is fixed and set only when an animator is assigned; otherwise
			// it stays 0.
			this.startAnimDuration = 0.533333361f;
		}
	}

	// Token: 0x06000C6A RID: 3178 RVA: 0x000D7D0D File Offset: 0x000D5F0D
	public void SetDistToplayer(float dist)
	{
		// This enables distance mode. Nothing in this class turns it back off.
		this.useDistFromPlayer = true;
		this.distFromPlayer = dist;
	}

	// Token: 0x06000C6B RID: 3179 RVA: 0x000D7D1D File Offset: 0x000D5F1D
	public void InitMissionObj()
	{
		// The current height is taken as ground level, so call this after the object has been
		// placed.
		this.groundPosY = base.transform.position.y;
	}

	// Token: 0x06000C6C RID: 3180 RVA: 0x000D7D38 File Offset: 0x000D5F38
	public void EnableVisuals(bool enable)
	{
		// A zero scale means hidden. Scale is written only when the requested state differs.
		// Showing always restores scale to one, not to any earlier scale.
		if (enable == (this.prop.localScale == Vector3.zero))
		{
			this.prop.localScale = ((!enable) ? Vector3.zero : Vector3.one);
		}
	}

	// Token: 0x06000C6D RID: 3181 RVA: 0x000D7D7C File Offset: 0x000D5F7C
	protected void LateUpdate()
	{
		// No checks run until settings has been assigned.
		if (this.settings == null)
		{
			return;
		}
		this.CheckMissionObject();
	}

	// Token: 0x06000C6E RID: 3182 RVA: 0x000D7D8E File Offset: 0x000D5F8E
	private void CalcPosition()
	{
		if (!this.hasBeenInitialized)
		{
			// The capsule axis comes from the integer part of CapsuleDirection.x. Unity reads 0, 1
			// and 2 as X, Y and Z. This is applied once.
			this.SlideCollider.direction = (int)this.CapsuleDirection.x;
			this.hasBeenInitialized = true;
		}
	}

	// Token: 0x06000C70 RID: 3184 RVA: 0x000D7DB2 File Offset: 0x000D5FB2
	private void ObjectReached()
	{
		// The object is detached from its parent before being hidden and marked as reached.
		this.myTransform.SetParent(null);
		this.EnableVisuals(false);
		this.isReached = true;
	}

	// Token: 0x06000C71 RID: 3185 RVA: 0x000D7DD0 File Offset: 0x000D5FD0
	public void Slide(float v)
	{
		// A new slide replaces a running one. The blend float "v" is reset to 0 so the new
		// coroutine starts from neutral. Slide, jump and lane change each keep their own handle,
		// so they can overlap.
		if (Timing.IsRunning(this.slideHandle))
		{
			Timing.KillCoroutines(new CoroutineHandle[]
			{
				this.slideHandle
			});
			if (this.animator != null)
			{
				this.animator.SetFloat("v", 0f);
			}
		}
		this.slideHandle = Timing.RunCoroutine(this.PerformSlide(), Segment.Update);
	}

	// Token: 0x06000C72 RID: 3186 RVA: 0x000D7E30 File Offset: 0x000D6030
	public void Jump(float v)
	{
		if (Timing.IsRunning(this.jumpHandle))
		{
			Timing.KillCoroutines(new CoroutineHandle[]
			{
				this.jumpHandle
			});
			if (this.animator != null)
			{
				this.animator.SetFloat("v", 0f);
			}
		}
		this.jumpHandle = Timing.RunCoroutine(this.PerformJump(), Segment.Update);
	}

	// Token: 0x06000C73 RID: 3187 RVA: 0x000D7E90 File Offset: 0x000D6090
	public void ChangeLane(Enums.LANE lane)
	{
		// The target lane is passed into the coroutine. Any lane change still in progress is
		// killed first.
		if (Timing.IsRunning(this.laneChangeHandle))
		{
			Timing.KillCoroutines(new CoroutineHandle[]
			{
				this.laneChangeHandle
			});
			if (this.animator != null)
			{
				this.animator.SetFloat("v", 0f);
			}
		}
		this.laneChangeHandle = Timing.RunCoroutine(this.PerformLaneChange(lane), Segment.Update);
	}

	// Token: 0x06000C77 RID: 3191 RVA: 0x00002140 File Offset: 0x00000340
	public void SetActiveCollider(Collider collider)
	{
	}

	// Token: 0x06000C78 RID: 3192 RVA: 0x000D7F28 File Offset: 0x000D6128
	private void OnTriggerEnter(Collider col)
	{
		// Layer 16 counts as a collection and plays the end timeline when one is set. Layer 0
		// reports a mission collision. All other layers are ignored.
		if (col.gameObject.layer == 16)
		{
			StageLogic.StageItemCollected(base.gameObject);
			if (this.missionEndTimeline != null)
			{
				this.missionEndTimeline.Play();
				return;
			}
		}
		else if (col.gameObject.layer == 0)
		{
			StageLogic.StageItemEventTriggered(base.gameObject, EventType.COLLIDED, StageItemData.Type.Mission);
		}
	}

	// Token: 0x04000E3A RID: 3642
	public float distFromPlayer;

	// Token: 0x04000E3B RID: 3643
	public bool useDistFromPlayer;

	// Token: 0x04000E3C RID: 3644
	public float heightModifier;

	// Token: 0x04000E3D RID: 3645
	public float fallingSpeed;

	// Token: 0x04000E3E RID: 3646
	public float raycastOffset;

	// Token: 0x04000E3F RID: 3647
	public float fixedDistanceMod;

	// Token: 0x04000E40 RID: 3648
	[Space]
	public Animator animator;

	// Token: 0x04000E41 RID: 3649
	public string animTriggerName;

	// Token: 0x04000E42 RID: 3650
	public Enums.TimelineType missionEndTimeline;

	// Token: 0x04000E43 RID: 3651
	public SphereCollider StandCollider;

	// Token: 0x04000E44 RID: 3652
	public CapsuleCollider SlideCollider;

	// Token: 0x04000E45 RID: 3653
	[Space]
	public Transform propParent;

	// Token: 0x04000E46 RID: 3654
	public Transform prop;

	// Token: 0x04000E47 RID: 3655
	public Transform[] startProps;

	// Token: 0x04000E48 RID: 3656
	[NonSerialized]
	public Enums.MOVEMENTSTATE movementState;

	// Token: 0x04000E49 RID: 3657
	[NonSerialized]
	public float endingDistModifier;

	// Token: 0x04000E4A RID: 3658
	[NonSerialized]
	public Enums.LANE currentLane;

	// Token: 0x04000E4B RID: 3659
	[NonSerialized]
	public float heightModifierFromRaycast;

	// Token: 0x04000E4C RID: 3660
	[NonSerialized]
	public float startAnimDuration;

	// Token: 0x04000E4D RID: 3661
	[NonSerialized]
	public AutopilotController autopilot;

	// Token: 0x04000E4E RID: 3662
	[NonSerialized]
	private float totalDistanceRan;

	// Token: 0x04000E4F RID: 3663
	[NonSerialized]
	public bool LaneChangeInProgress;

	// Token: 0x04000E50 RID: 3664
	[NonSerialized]
	public bool JumpInProgress;

	// Token: 0x04000E51 RID: 3665
	[NonSerialized]
	public bool SlideInProgress;

	// Token: 0x04000E52 RID: 3666
	public bool OnHighGround;

	// Token: 0x04000E53 RID: 3667
	[NonSerialized]
	private BasicRunnerController.BasicRunnerSettings settings;

	// Token: 0x04000E54 RID: 3668
	[NonSerialized]
	public Vector3 Movement;

	// Token: 0x04000E55 RID: 3669
	[NonSerialized]
	private Renderer[] renderers;

	// Token: 0x04000E56 RID: 3670
	protected const float raycastMinDist = 0.01f;

	// Token: 0x04000E57 RID: 3671
	[NonSerialized]
	public Collider ActiveCollider;

	// Token: 0x04000E58 RID: 3672
	[NonSerialized]
	private Vector3 CapsuleDirection;

	// Token: 0x04000E59 RID: 3673
	[NonSerialized]
	public List<uint> HitsSortHelper;

	// Token: 0x04000E5A RID: 3674
	[NonSerialized]
	public RaycastHit[] HitsUnsorted;

	// Token: 0x04000E5B RID: 3675
	[NonSerialized]
	private Transform myTransform;

	// Token: 0x04000E5C RID: 3676
	private float distToTravelMax;

	// Token: 0x04000E5D RID: 3677
	private float distToTravel;

	// Token: 0x04000E5E RID: 3678
	private float targetLaneX;

	// Token: 0x04000E5F RID: 3679
	private float speed;

	// Token: 0x04000E60 RID: 3680
	private Transform player;

	// Token: 0x04000E61 RID: 3681
	private Vector3 targetPos;

	// Token: 0x04000E62 RID: 3682
	public float groundPosY;

	// Token: 0x04000E63 RID: 3683
	private bool floatOverObjects = true;

	// Token: 0x04000E64 RID: 3684
	private bool isReached;

	// Token: 0x04000E65 RID: 3685
	private bool hasBeenInitialized;

	// Token: 0x04000E66 RID: 3686
	[NonSerialized]
	private CoroutineHandle laneChangeHandle;

	// Token: 0x04000E67 RID: 3687
	[NonSerialized]
	private CoroutineHandle jumpHandle;

	// Token: 0x04000E68 RID: 3688
	[NonSerialized]
	private CoroutineHandle slideHandle;
}

using System.Runtime.CompilerServices;
using UnityEngine;

/// <summary>
/// Stumble state: the runner drops, slows down, then speeds back up, and records each phase so a
/// run can be replayed.
/// </summary>
public class StumbleState : BasicRunnerState
{
    public StumbleState(Enums.MOVEMENTSTATE id, BasicRunnerController movementController, UnityEngine.MonoBehaviour ghost) : base(id, movementController, ghost)
    {
    }

	public override bool InProgress { [CompilerGenerated] get; [CompilerGenerated] protected set; }

	private static readonly int StumbleId;

	private static readonly int OnGroundId;

	private Animator animator;

	private float StumbleAnimLength;

	private float stumbleProgress;

	private BasicRunnerController.BasicRunnerSettings Settings;

	private bool slowDown;

	private bool speedUp;

	private float currentSpeedUpProgress;

	private float speedUpOnStateEnter;

	private float speedRawProgress;

	private InternalStatePhase lastRecordedEvent;

	/// <summary>
	/// Both phase fields use the sbyte-backed enum, so the sbyte passed to RecordEvent and
	/// EnableStatePhaseFlag converts to InternalStatePhase with a plain cast.
	/// </summary>
	private InternalStatePhase currentPhaseFlags;

	public override void OnStateEnter()
	{
	}

	public override void Tick()
	{
	}

	public override void OnStateExit()
	{
	}

	public override void RequestJump()
	{
	}

	private void StumbleFinished()
	{
	}

	private void SlowDownMovement()
	{
	}

	private void Accelerate()
	{
	}

	public override void RecordEvent(sbyte eventIndex)
	{
	}

	public override void PlaybackOnStateEnter()
	{
	}

	public override void PlaybackOnStateExit()
	{
	}

	public override void SimulatePlayback(float deltatime)
	{
	}

	public override void EnableStatePhaseFlag(sbyte flag)
	{
	}

	private void ClearAllFlags()
	{
	}

	[System.FlagsAttribute]
	public enum InternalStatePhase : sbyte
	{
		Default = 0,
		Dropping = 1,
		SpeedUp = 2,
		SpeedDown = 3,
		/// <summary>
		/// MAX is one above the highest phase value and can bound a check on incoming indices.
		/// </summary>
		MAX = 4
	}
}

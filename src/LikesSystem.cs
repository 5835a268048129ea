using System;
using System.IO;
using UnityEngine;

// Token: 0x020001C0 RID: 448
public class LikesSystem : MonoBehaviour
{
	// Token: 0x06000C54 RID: 3156 RVA: 0x000D737B File Offset: 0x000D557B
	private void Awake()
	{
		// Fixed pool of ten action slots. Every loop below walks exactly 10 entries, matching
		// maxFinishedActions. New slots start in None with a zero timer and count.
		this.performedActions = new LikesSystem.TriggeredAction[10];
		this.nextActionToFinish = 0;
	}

	// Token: 0x06000C55 RID: 3157 RVA: 0x000D738D File Offset: 0x000D558D
	private void Start()
	{
		// The likes asset comes from the active map and is null when the map has none.
		if (SquadRunner.Settings.ActiveMap.LikesAsset != null)
		{
			this.LikesAsset = SquadRunner.Settings.ActiveMap.LikesAsset;
			return;
		}
		this.LikesAsset = null;
	}

	// Token: 0x06000C56 RID: 3158 RVA: 0x000D73B8 File Offset: 0x000D55B8
	public void UpdateManual()
	{
		// Timers do not advance after the run ends or while the level is frozen.
		if (this.runHasEnded || ISManagement.Instance.LevelFrozen)
		{
			return;
		}
		// deltaTime is this frame's unscaled time, capped at 1, so a long frame adds at most 1 to
		// every ticking timer.
		if (Time.unscaledDeltaTime < 1f)
		{
			this.deltaTime = Time.unscaledDeltaTime;
		}
		else
		{
			this.deltaTime = 1f;
		}
		// Each slot is a small state machine: None, Started, Performed, Cancelled.
		for (this.actionIter = 0; this.actionIter < 10; this.actionIter++)
		{
			switch (this.performedActions[this.actionIter].State)
			{
			case LikesSystem.ActionState.Started:
				// Only-action emojis fire once the timer plus this tick reaches the check
				// interval. The slot then cools down in Performed.
				if (this.LikesAsset.IsAllOnlyActionEmojis(this.performedActions[this.actionIter].ActionType) && this.performedActions[this.actionIter].StateTimer + this.deltaTime >= this.LikesAsset.GetOnlyActionsCheckInterval())
				{
					this.ShowPerformedActionLikes(this.performedActions[this.actionIter]);
					this.performedActions[this.actionIter].State = LikesSystem.ActionState.Performed;
					this.performedActions[this.actionIter].StateTimer = 0f;
				}
				else if (!this.LikesAsset.IsAllWholeActionEmojis(this.performedActions[this.actionIter].ActionType))
				{
					LikesSystem.TriggeredAction[] array = this.performedActions;
					int actionIter = this.actionIter;
					array[actionIter].StateTimer = array[actionIter].StateTimer + this.deltaTime;
				}
				else
				{
					this.performedActions[this.actionIter].StateTimer += this.deltaTime;
				}
				break;
			case LikesSystem.ActionState.Cancelled:
				// A cancelled slot shows likes only if its type and emoji count qualify. It always
				// returns to None with its timer and count cleared.
				if ((this.LikesAsset.IsAllWholeActionEmojis(this.performedActions[this.actionIter].ActionType) || this.LikesAsset.IsAllOnlyActionEmojis(this.performedActions[this.actionIter].ActionType)) && this.LikesAsset.IsPerformedActionsCount(this.performedActions[this.actionIter].ActionType, this.performedActions[this.actionIter].EmojiCount))
				{
					this.ShowPerformedActionLikes(this.performedActions[this.actionIter]);
				}
				this.performedActions[this.actionIter].State = LikesSystem.ActionState.None;
				this.performedActions[this.actionIter].StateTimer = 0f;
				this.performedActions[this.actionIter].EmojiCount = 0;
				break;
			case LikesSystem.ActionState.Performed:
				// Performed is a cooldown. After the show delay the slot goes back to None and can
				// be reused.
				if (this.performedActions[this.actionIter].StateTimer + this.deltaTime >= this.LikesAsset.GetLikesShowDelay())
				{
					this.performedActions[this.actionIter].StateTimer = 0f;
					LikesSystem.TriggeredAction array2 = this.performedActions[this.actionIter];
					array2.State = LikesSystem.ActionState.None;
					this.performedActions[this.actionIter] = array2;
				}
				else
				{
					this.performedActions[this.actionIter].StateTimer += this.deltaTime;
				}
				break;
			// None slots tick only for only-action types. ActionEnded parks such a type here with
			// timer 90, so it fires on the next tick whenever the interval is at most 90.
			case LikesSystem.ActionState.None:
				if (!this.LikesAsset.IsAllOnlyActionEmojis(this.performedActions[this.actionIter].ActionType))
				{
					break;
				}
				if (this.performedActions[this.actionIter].StateTimer + this.deltaTime >= this.LikesAsset.GetOnlyActionsCheckInterval())
				{
					this.ShowPerformedActionLikes(this.performedActions[this.actionIter]);
					this.performedActions[this.actionIter].StateTimer = 0f;
					this.performedActions[this.actionIter].EmojiCount = 0;
				}
				else
				{
					LikesSystem.TriggeredAction[] array3 = this.performedActions;
					int actionIter2 = this.actionIter;
					array3[actionIter2].StateTimer = array3[actionIter2].StateTimer + this.deltaTime;
				}
				break;
			default:
				Debug.LogError("Unknown state in performed action");
				break;
			}
		}
	}

	// Token: 0x06000C57 RID: 3159 RVA: 0x000D76F3 File Offset: 0x000D58F3
	public void RunEnded()
	{
		this.runHasEnded = true;
	}

	// Token: 0x06000C58 RID: 3160 RVA: 0x000D76FC File Offset: 0x000D58FC
	public void PlayerMovementStateChanged(Enums.MOVEMENTSTATE newMovementState)
	{
		this.currentMovementState = newMovementState;
	}

	// Token: 0x06000C59 RID: 3161 RVA: 0x000D7708 File Offset: 0x000D5908
	public void ActionTriggered(LikesAsset.ActionType actionType, bool isPlayer)
	{
		// Actions not made by the player count only while mind control is active.
		if (this.runHasEnded || !this.LikesAsset.ShowAsDefault() || (!isPlayer && SquadRunner.Settings.MindControlState == Enums.MINDCONTROLSTATE.NONE))
		{
			return;
		}
		this.emptyActionSlotFound = false;
		this.emptyActionSlot = 0;
		// The first free slot wins. When all ten slots are busy, the action is dropped.
		for (this.actionIter = 0; this.actionIter < 10; this.actionIter++)
		{
			if (this.performedActions[this.actionIter].State == LikesSystem.ActionState.None)
			{
				this.emptyActionSlot = this.actionIter;
				this.emptyActionSlotFound = true;
				break;
			}
		}
		if (!this.emptyActionSlotFound)
		{
			return;
		}
		// Whole- and only-action types gather time and emojis in the free slot, which keeps its None
		// state and takes the action's type.
		if (this.LikesAsset.IsAllWholeActionEmojis(actionType) || this.LikesAsset.IsAllOnlyActionEmojis(actionType))
		{
			LikesSystem.TriggeredAction[] array = this.performedActions;
			int num = this.emptyActionSlot;
			array[num].ActionType = actionType;
			array[num].StateTimer = array[num].StateTimer + this.LikesAsset.GetRandomAddeedActionTime();
			this.performedActions[this.emptyActionSlot].EmojiCount += this.randomLikesCount(actionType);
			this.nextActionToFinish++;
			if (this.nextActionToFinish >= 10)
			{
				this.nextActionToFinish = 0;
				return;
			}
		}
		else
		{
			// Other types take the free slot in Started, with a randomized timer and no emojis
			// yet.
			this.performedActions[this.emptyActionSlot].ActionType = actionType;
			this.performedActions[this.emptyActionSlot].State = LikesSystem.ActionState.Started;
			this.performedActions[this.emptyActionSlot].StateTimer = this.randomActionTime(actionType);
			this.performedActions[this.emptyActionSlot].EmojiCount = 0;
		}
	}

	// Token: 0x06000C5A RID: 3162 RVA: 0x000D7850 File Offset: 0x000D5A50
	public void ActionEnded(LikesAsset.ActionType actionType)
	{
		if (this.runHasEnded || !this.LikesAsset.ShowAsDefault())
		{
			return;
		}
		// 90 acts as a ceiling. The loop keeps the Started slot of this type with the smallest
		// timer. If none is found, the value stays at or above 89 and the method returns.
		this.onGoingActionTimer = 90f;
		int onGoingIndex = 0;
		for (this.actionIter = 0; this.actionIter < 10; this.actionIter++)
		{
			if (this.performedActions[this.actionIter].State != LikesSystem.ActionState.Started)
			{
				if (this.performedActions[this.actionIter].State == LikesSystem.ActionState.None && this.LikesAsset.IsAllOnlyActionEmojis(actionType))
				{
					this.performedActions[this.actionIter].StateTimer = this.onGoingActionTimer;
					this.performedActions[this.actionIter].ActionType = actionType;
					break;
				}
			}
			else if (this.performedActions[this.actionIter].ActionType == actionType && this.performedActions[this.actionIter].StateTimer < this.onGoingActionTimer)
			{
				this.onGoingActionTimer = this.performedActions[this.actionIter].StateTimer;
				this.onGoingAction = this.performedActions[this.actionIter];
				onGoingIndex = this.actionIter;
			}
		}
		if (this.onGoingActionTimer >= 89f)
		{
			return;
		}
		if (this.LikesAsset.IsOnGoingActionEmojis(actionType))
		{
			if (this.IsOneOff(actionType))
			{
				if (this.onGoingAction.StateTimer > this.LikesAsset.GetLikesShowDelay())
				{
					this.onGoingAction.State = LikesSystem.ActionState.None;
					this.onGoingAction.StateTimer = 0f;
					this.performedActions[onGoingIndex] = this.onGoingAction;
					return;
				}
				this.onGoingAction.State = LikesSystem.ActionState.Performed;
				this.onGoingAction.StateTimer = 0f;
				this.performedActions[onGoingIndex] = this.onGoingAction;
				return;
			}
			else
			{
				this.onGoingAction.State = LikesSystem.ActionState.Cancelled;
				this.onGoingAction.StateTimer = 0f;
				this.performedActions[onGoingIndex] = this.onGoingAction;
			}
		}
	}

	// Token: 0x06000C5B RID: 3163 RVA: 0x000D7A2C File Offset: 0x000D5C2C
	public void ActionPerformed(LikesAsset.ActionType actionType)
	{
		if (this.runHasEnded || !this.LikesAsset.ShowAsDefault())
		{
			return;
		}
		if (this.LikesAsset.IsPerformableAction(actionType))
		{
			for (this.actionIter = 0; this.actionIter < 10; this.actionIter++)
			{
				if (this.performedActions[this.actionIter].ActionType == actionType)
				{
					this.performedActions[this.actionIter].State = LikesSystem.ActionState.Performed;
					this.performedActions[this.actionIter].StateTimer = 0f;
					break;
				}
			}
		}
	}

	// Token: 0x06000C5C RID: 3164 RVA: 0x000D7ABC File Offset: 0x000D5CBC
	private void ShowPerformedActionLikes(LikesSystem.TriggeredAction triggeredAction)
	{
		// Non-performable types square their count, so 2 becomes 4. The struct arrives by value,
		// so the slot's own count is unchanged.
		if (!this.LikesAsset.IsPerformableAction(triggeredAction.ActionType))
		{
			triggeredAction.EmojiCount *= triggeredAction.EmojiCount;
		}
		for (int i = 0; i < triggeredAction.EmojiCount; i++)
		{
			// One network send per emoji. A count of zero sends nothing.
			NetworkLogic.instance.SendLikesEmoji(this.LikesAsset.GetActionIndex(triggeredAction.ActionType));
			// The emoji shows over this runner too, with the action's name.
			LikesAsset.Action action = this.LikesAsset.Actions[this.LikesAsset.GetActionIndex(triggeredAction.ActionType)];
			LevelController.instance.PlayEmoji(action.RewardEmojis, 1, action.ActionName);
		}
	}

	// Token: 0x06000C5D RID: 3165 RVA: 0x000D7B2F File Offset: 0x000D5D2F
	private bool IsOneOff(LikesAsset.ActionType actionType)
	{
		// An action is one-off only while the player is running and its type is not an ongoing
		// action.
		return this.currentMovementState == Enums.MOVEMENTSTATE.Running && !this.LikesAsset.IsOnGoingAction(actionType);
	}

	// Token: 0x06000C5E RID: 3166 RVA: 0x000D7B4C File Offset: 0x000D5D4C
	private float randomActionTime(LikesAsset.ActionType actionType)
	{
		// Timer equals the random action time plus the random added time. Actions that are not
		// one-off subtract up to the chance offset. For example, 2 + 0.5 − 0.3 gives 2.2.
		float num = this.LikesAsset.GetRandomActionTimer(actionType) + this.LikesAsset.GetRandomAddeedActionTime();
		if (!this.IsOneOff(actionType))
		{
			num -= UnityEngine.Random.Range(0f, this.LikesAsset.GetChanceOffset());
		}
		return num;
	}

	// Token: 0x06000C5F RID: 3167 RVA: 0x000D7B94 File Offset: 0x000D5D94
	private int randomLikesCount(LikesAsset.ActionType actionType)
	{
		// Returns 2 with probability equal to the double chance, otherwise 1.
		if (UnityEngine.Random.Range(0f, 1f) >= this.LikesAsset.GetChanceDouble())
		{
			return 1;
		}
		return 2;
	}

	// Token: 0x04000E1D RID: 3613
	public LikesAsset LikesAsset;

	// Token: 0x04000E1E RID: 3614
	private Enums.MOVEMENTSTATE currentMovementState;

	// Token: 0x04000E1F RID: 3615
	private LikesSystem.TriggeredAction[] performedActions;

	// Token: 0x04000E20 RID: 3616
	private const int maxFinishedActions = 10;

	// Token: 0x04000E21 RID: 3617
	private float likesShowDelay;

	// Token: 0x04000E22 RID: 3618
	private int nextActionToFinish;

	// Token: 0x04000E23 RID: 3619
	private LikesSystem.TriggeredAction onGoingAction;

	// Token: 0x04000E24 RID: 3620
	private float onGoingActionTimer;

	// Token: 0x04000E25 RID: 3621
	private int actionIter;

	// Token: 0x04000E26 RID: 3622
	private int emptyActionSlot;

	// Token: 0x04000E27 RID: 3623
	private bool emptyActionSlotFound;

	// Token: 0x04000E28 RID: 3624
	private float deltaTime;

	// Token: 0x04000E29 RID: 3625
	private bool runHasEnded;

	// Token: 0x020001C1 RID: 449
	public struct TriggeredAction
	{
		// Token: 0x04000E2A RID: 3626
		public LikesAsset.ActionType ActionType;

		// Token: 0x04000E2B RID: 3627
		public LikesSystem.ActionState State;

		// Token: 0x04000E2C RID: 3628
		public float StateTimer;

		// Token: 0x04000E2D RID: 3629
		public int EmojiCount;
	}

	// Token: 0x020001C2 RID: 450
	public enum ActionState
	{
		// Token: 0x04000E2F RID: 3631
		None,
		// Token: 0x04000E30 RID: 3632
		Started,
		// Token: 0x04000E31 RID: 3633
		Cancelled,
		// Token: 0x04000E32 RID: 3634
		Performed
	}
}

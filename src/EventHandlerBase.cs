/*
 * Routes ID-tagged input events through a single scene-wide MonoBehaviour. Each event enters
 * through eventReceived or eventReceivedTarget and reaches EventReceivedTarget, which checks input
 * blockers, then a wait-action hook, then a per-frame quota, and finally calls either the
 * OnEventHandlerCalled subscribers or DefaultBehaviour. Blockers are kept in a list shared by the
 * block, unblock and query methods. Update resets the per-frame counter, and Awake must run before
 * any blocker method because it creates the lists.
 */
using System.Collections.Generic;
using UnityEngine;
using Prirarix.Input;
using Prirarix.Base;
using Key = System.Int32;
using Prirarix_ID = Prirarix.Input.ID;

public class EventHandlerBase : MonoBehaviour {

	/// <summary>
	/// Assigned in Awake, so it holds whichever instance woke last.
	/// </summary>
	public static EventHandlerBase _instance;

	protected DBehaviour[] handlers;

	protected struct CachedEvent {
		public ID id;
		public string arg;
		public Transform instance;

		public CachedEvent(ID id, string arg, Transform instance) {
			this.id = id;
			this.arg = arg;
			this.instance = instance;
		}
	}

	/// <summary>
	/// Either a Transform blocker or an integer-id blocker; hasInstance tells which field applies,
	/// and id is -1 for Transform blockers.
	/// </summary>
	protected struct InputBlocker {
		public Transform instance;
		public int id;
		public bool hasInstance;

		public InputBlocker(Transform instance) {
			this.instance = instance;
			this.id = -1;
			this.hasInstance = true;
		}

		public InputBlocker(int id) {
			this.instance = null;
			this.id = id;
			this.hasInstance = false;
		}
	}

	protected List<InputBlocker> inputblockers = null;

	protected List<CachedEvent> cachedEventsList;

	/// <summary>
	/// Kept as a byte, so the counter it is compared with stays within 0 to 255.
	/// </summary>
	protected byte maxUserInputsPerFrame = 50;

	[System.NonSerialized]
	public float inputPressDelay;
	/// <summary>
	/// Reset in Update and incremented once per accepted event in CheckForNewTriggers.
	/// </summary>
	[System.NonSerialized]
	public byte eventHandledThisFrame;

	protected virtual void Awake() {
		_instance = this;

		cachedEventsList = new List<CachedEvent>();
		inputblockers = new List<InputBlocker>();
	}

	protected virtual void Update () {
		eventHandledThisFrame = 0;
	}

	protected void LateUpdate () {
		if (eventHandledThisFrame >= maxUserInputsPerFrame) {
			Debug.LogError("Number of userInputs per frame exceeded " + maxUserInputsPerFrame + " eventHandled");
		}
	}

	public event DBehaviour OnEventHandlerCalled;

	/// <summary>
	/// Raising the counter to the cap makes CheckForNewTriggers drop every later event until the
	/// next Update resets it.
	/// </summary>
	public void BlockFrameEvents() {
		eventHandledThisFrame = maxUserInputsPerFrame;
	}

	/// <summary>
	/// Id blockers always block, while Transform blockers block only when their GameObject is
	/// active in the hierarchy. For example, [inactive Transform, id 3] is blocked because of id 3.
	/// </summary>
	public bool IsInputBlocked() {
		ClearDestroyedRefInputBlockers();
		bool inBlocked = false;
		for(int i=0; i < inputblockers.Count; i++) {
			if (inputblockers[i].hasInstance) {
				if (inputblockers[i].instance.gameObject.activeInHierarchy) {
					inBlocked = true;
					break;
				}
			} else {
				inBlocked = true;
				break;
			}
		}

		return inBlocked;
	}

	/// <summary>
	/// Duplicates are allowed, and each UnblockInput removes only one match, so every block needs
	/// its own unblock.
	/// </summary>
	public void BlockInput(Transform blockerInstance) {
		inputblockers.Add(new InputBlocker(blockerInstance) );
	}

	public void BlockInput(int blockerId) {
		inputblockers.Add(new InputBlocker(blockerId) );
	}

	public void UnblockInput(Transform blockerInstance) {
		ClearDestroyedRefInputBlockers();

		for(int i = 0; i < inputblockers.Count; i++) {
			if (inputblockers[i].hasInstance
				&& inputblockers[i].instance == blockerInstance) {
				inputblockers.RemoveAt(i);
				break;
			}
		}
	}

	/// <summary>
	/// Transform entries are skipped, so their placeholder id of -1 never matches.
	/// </summary>
	public void UnblockInput(int blockerId) {
		ClearDestroyedRefInputBlockers();

		for(int i = 0; i < inputblockers.Count; i++) {
			if (inputblockers[i].hasInstance) {
				continue;
			}

			if (inputblockers[i].id == blockerId) {
				inputblockers.RemoveAt(i);
				break;
			}
		}
	}

	/// <summary>
	/// Unity's == null is true for destroyed objects. The i-- makes the entry that shifted into
	/// slot i get checked too.
	/// </summary>
	protected void ClearDestroyedRefInputBlockers() {
		for (var i = 0; i < inputblockers.Count; i++) {
			if (inputblockers[i].hasInstance) {
				if (inputblockers[i].instance == null) {
					inputblockers.RemoveAt(i);
					i--;
					continue;
				}
			}
		}
	}

	public void eventReceived(ID id, string arg) {

		eventReceivedTarget(id, arg, null);
	}

	public void eventReceivedTarget(ID id, string arg, Transform target) {

		EventReceivedTarget(id, arg, target);
	}

	/// <summary>
	/// The order matters: blocked events never count toward the frame quota.
	/// </summary>
	public virtual void EventReceivedTarget(ID id, string arg, Transform target) {
		string	strBlocked = CheckForBlockInput(id, arg, target);
		if (strBlocked != null) {
			return;
		}

		bool eatEvent = false;
		bool eventWaited = CheckWaitAction(id, arg, ref eatEvent);

		if (eventWaited) {
			return;
		}

		if (!CheckForNewTriggers(id, arg)) { return; }

		if (OnEventHandlerCalled != null) {
			OnEventHandlerCalled(id, arg, null);
		} else {
			DefaultBehaviour(id, arg, target);
		}
	}

	/// <summary>
	/// Returns null when the event may pass, otherwise a label for the blocker. The listed ids pass
	/// even while input is blocked.
	/// </summary>
	protected string CheckForBlockInput(ID id, string arg, Transform target) {
		if (id == Prirarix_ID.UI_BLOCK_INPUT_SET) {
			return null;
		}

		if (id == Prirarix_ID.OPEN_VILLAGE_POPUP
			|| id == Prirarix_ID.CLOSE_VILLAGE_POPUP
			|| id == Prirarix_ID.OPEN_VILLAGE_MENU
			|| id == Prirarix_ID.UI_OPEN_CHARACTER_POPUP

			|| id == Prirarix_ID.GATE_WINDOW_OPENED
			|| id == Prirarix_ID.GATE_WINDOW_CLOSED

			|| id == Prirarix_ID.UI_DROPDOWN_OPENED
			|| id == Prirarix_ID.UI_DROPDOWN_CLOSED
			|| id == Prirarix_ID.UI_DROPDOWN_OPEN_MEMORY
			|| id == Prirarix_ID.DROP_DOWN_SCROLL_CANCEL

			|| id == Prirarix_ID.UI_OK  // popup buttons
			|| id == Prirarix_ID.UI_CANCEL
			|| id == Prirarix_ID.UI_YES
			|| id == Prirarix_ID.UI_NO) {
			return null;
		}

		if (IsInputBlocked()) {
			// This is the most recently added entry, which may differ from the entry that caused
			// the block.
			InputBlocker lastBlocker = inputblockers[inputblockers.Count - 1];
			return lastBlocker.hasInstance ? lastBlocker.instance.name : lastBlocker.id.ToString();
		}

		return null;
	}

	protected bool CheckWaitAction(ID id, string arg, ref bool eatEvent) {

		return false;
	}

	/// <summary>
	/// With a cap of 50, events 1 to 50 in a frame pass and the 51st is logged and dropped.
	/// </summary>
	protected bool CheckForNewTriggers(ID id, string arg) {
		if (eventHandledThisFrame >= maxUserInputsPerFrame) {
			Debug.LogError("Event " + id + " dropped. Per frame limit exceeded " + maxUserInputsPerFrame);
			return false;
		}

		eventHandledThisFrame++;
		return true;
	}

	public void DefaultBehaviour(ID id, string arg, Transform instance) {
	}

	public bool HaveHandler(ID id) {
		return true;
	}

	public delegate void DBehaviour(ID id, string arg, Transform instance);

	protected static void SetHandlersBase() {}
}

/*
 * Tutorial panel that holds the hand animator, the swipe arrows, the info panels and a darkening
 * image, and drives menu tutorials. CreateMenuTutorial stores groups of target transforms, fills
 * and places one label per group, records a trigger and asks TutorialSystem to wait for input.
 * IsMenuTriggerAtIndexComplete then checks the stored groups. CancelTutorials and SkipTutorial
 * both clear shouldCompleteTutorialAnalytics: one deactivates the panel, and the other ends the
 * tutorial through TutorialSystem.
 */
using static ResLoad;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Prirarix.Base;
public class UiCanvas_Tutorial : GUIPanel {
	public enum TutorialType {
		None,
		Movement,
		Glove,
		CollectHammer,
		Glide,
		Stunt,
		CollectLetter
	}

	public TutorialType tutorialType { get; private set; }

	public static object[] GetArgs(TutorialType tutorialType) { return null; }

	[Space]
	public Animator TutorialHand;

	public RectTransform SwipeUp;

	public RectTransform SwipeDown;

	public RectTransform SwipeLeft;

	public RectTransform SwipeRight;

	public RectTransform GloveInfo;

	public RectTransform CollectableInfo;

	public RectTransform GlideInfo;

	public RectTransform StuntInfo;

	public RectTransform LetterInfo;

	public Image PanelDarken;

	public UIPanelAnimatorHelper panelAnimator;

	[Space]
	public TutorialInfo tutorial = new TutorialInfo();
	public bool shouldCompleteTutorialAnalytics;
	public bool allowSkippingNonTrigger;
	public float triggerToTriggerMinTime;
	public float swipeMinTime;
	public RectTransform swipeGesture;
	/// <summary>
	/// CreateMenuTutorial uses these by index, one per target group, and moves each label's parent
	/// transform.
	/// </summary>
	public TextMeshProUGUI[] objectText;
	public Transform[] pools;
	[System.NonSerialized]
	public Vector2 triggerGlideEnd;
	/// <summary>
	/// This stays null until CreateMenuTutorial runs, and IsMenuTriggerAtIndexComplete reads null
	/// as every trigger being complete.
	/// </summary>
	[System.NonSerialized]
	private Transform[][] menuTargets;

	public class TutorialInfo
	{
		public List<GLOBALTYPE> triggerType = new List<GLOBALTYPE>();
	}

	// Leaves without the tutorial counting as completed.
	public void CancelTutorials()
	{
		shouldCompleteTutorialAnalytics = false;
		gameObject.SetActive(false);
	}

	public void SkipTutorial()
	{
		// Unlike CancelTutorials, this leaves the panel active and lets TutorialSystem.Done end
		// the tutorial.
		shouldCompleteTutorialAnalytics = false;
		TutorialSystem.GetOrCreateInstance.Done();
	}

	// A menu trigger is done once none of its targets is still shown.
	public bool IsMenuTriggerAtIndexComplete(int index)
	{
		// No stored groups, an index past the end or a null group all count as complete, so a
		// check made before CreateMenuTutorial returns true.
		if (menuTargets == null || index >= menuTargets.Length || menuTargets[index] == null)
		{
			return true;
		}
		// Destroyed or null entries count as gone, and so do objects hidden through any parent.
		// For example, a group with one inactive and one active target returns false until both
		// are hidden. An empty group returns true.
		return System.Array.TrueForAll(menuTargets[index], t => t == null || !t.gameObject.activeInHierarchy);
	}

	// Shows one label per target group, moved onto the group's first target.
	public void CreateMenuTutorial(Transform[][] targetTransforms, TutorialAsset.MenuTutorial menuTutorial)
	{
		// The array is kept by reference, so later changes to the caller's groups affect the
		// completion checks.
		menuTargets = targetTransforms;
		// The loop stops at the shorter of objectText and labels; for example, 3 texts and 5
		// labels fill only 3 texts. targetTransforms needs at least as many entries as the loop
		// covers.
		for (int i = 0; i < objectText.Length && i < menuTutorial.labels.Count; i++)
		{
			objectText[i].text = LocManager.GetText(menuTutorial.labels[i]);
			objectText[i].gameObject.SetActive(true);
			if (targetTransforms[i] != null && targetTransforms[i].Length > 0 && targetTransforms[i][0] != null)
			{
				// The parent moves rather than the label, so the label keeps its offset inside the
				// parent; an empty or null group leaves the label where it was.
				objectText[i].transform.parent.position = targetTransforms[i][0].position;
			}
		}
		// The tutorial then waits for a tap on it, which InputReceived takes as done.
		tutorial.triggerType.Add(GLOBALTYPE.TutorialDoneTriggerStage0);
		// The same trigger is both recorded in triggerType and passed to TutorialSystem, and each
		// call adds another copy to the list.
		TutorialSystem.GetOrCreateInstance.StartWaitingForInput(GLOBALTYPE.TutorialDoneTriggerStage0);
	}

	public override void init(object[] args, AsyncLoad[] linkedLoads) { }
	public override void show() { }
	protected override void closing() { }
	public override void updateUI(Prirarix.Base.GUIPANELUPDATEACTION updateAction) { }
	protected override void destroyed() { }
	protected override void animatorEventFinished() { }
	public void HideAll() { }
	public void ShowTutorialHand(string triggerName) { }
	public void HideTutorialHand() { }
	public void ShowSwipeUp(bool showStuntInfo) { }
	public void ShowSwipeDown() { }
	public void ShowSwipeLeft() { }
	public void ShowSwipeRight() { }
	public void ShowGloveInfo() { }
	public void HideGloveInfo() { }
	public void ShowCollectableInfo() { }
	public void HideCollectableInfo() { }
	public void ShowGlideInfo() { }
	public void HideGlideInfo() { }
	public void ShowStuntInfo() { }
	public void HideStuntInfo() { }
	public void ShowDarken() { }
	public void HideDarken() { }
	public void ShowLetterInfo(string letter) { }
	public void HideLetterInfo() { }
	private void SetupMovementTutorial() { }
}

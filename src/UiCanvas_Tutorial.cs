using static ResLoad;
using UnityEngine;
using UnityEngine.UI;
using Prirarix.Base;
public class UiCanvas_Tutorial : GUIPanel {
	/// <summary>
	/// None is the first member, so it is the zero default for any TutorialType that has not been
	/// assigned.
	/// </summary>
	public enum TutorialType {
		None,
		Movement,
		Glove,
		CollectHammer,
		Glide,
		Stunt,
		CollectLetter
	}

	/// <summary>
	/// The setter is private, so only this panel can change the current tutorial; other code can
	/// only read it.
	/// </summary>
	public TutorialType tutorialType { get; private set; }

	public static object[] GetArgs(TutorialType tutorialType) { return null; }

	/// <summary>
	/// Space only adds a gap in the Inspector and has no effect at runtime.
	/// </summary>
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

/*
 * A MonoBehaviour that drives the game's UI through one static instance. It references the
 * resource canvas and the top-bar widgets, and UpdateUI takes an update type with an optional
 * panel and string argument. LeanTween descriptors, a sequence, integer ids and a coroutine handle
 * sit in fields alongside the likes count and the energy restore time.
 */
using System;
using System.Diagnostics;
using Prirarix.Base;
using TMPro;
using UnityEngine;

public class UIController : MonoBehaviour
{
	// Fields
	public static UIController instance;
	public UICanvas UIResourceCanvas;
	public RectTransform TopBarBackground;
	public RectTransform CloseButton;
	public RectTransform LikesHolder;
	public RectTransform SettingsButton;
	public RectTransform PauseButton;
	public GameObject topLeftCornerShine;
	public GameObject topLeftCornerIndicator;
	public TextMeshProUGUI LikesCountText;
	public TextMeshProUGUI ConnectedToServerText;
	public AnimationCurve coinReceivedCurve;
	/// <summary>
	/// Public but kept out of Unity serialization, so it is neither saved nor shown in the
	/// inspector.
	/// </summary>
	[NonSerialized]
	public float TimeUpdateConnectedToServerText;
	private Animator anim;
	[NonSerialized]
	private Animator powerIconAnimator;
	private GUIPANEL PreviousUpdateGUIPanel;
	private double energyRestoreTime;
	[NonSerialized]
	private Coroutine missionTimerHandle;
	[NonSerialized]
	private LTDescr topLeftCornerShineTween;
	[NonSerialized]
	private int topLeftCornerShineTweenID;
	[NonSerialized]
	private LTDescr likesBounceTween;
	[NonSerialized]
	private int likesBounceTweenID;
	[NonSerialized]
	private int currentUILikeValue;
	[NonSerialized]
	private LTSeq likesBounceSeq;

	private void Awake()
	{
	}

	private void Start()
	{
	}

	private void Update()
	{
	}

	public void UpdateUI(UIController.UIUpdateType updateType, GUIPANEL panel = GUIPANEL.None, string arg = "")
	{
	}

	private void GUIPanelUpdate(GUIPANEL panel)
	{
	}

	private void SetMenuItemsVisibility(bool visible)
	{
	}

	public void SetGameplayItemsVisibility(bool visible)
	{
	}

	private void UpdateMenuItems()
	{
	}

	public void EnableDisableTopBarBackground(bool enable, bool enableCloseButton)
	{
	}

	public void EnableDisableResources(bool enable)
	{
	}

	public void EnableLikes(bool enable)
	{
	}

	public void UpdateLikesText(bool animateIcon = true)
	{
	}

	public int GetEnergyRestoreTime()
	{
		return 0;
	}

	/// <summary>
	/// Calls to this method are removed at compile time, arguments included, unless the
	/// ALLOW_SETEXTRATEXT symbol is defined. The method must stay void for this attribute to apply.
	/// </summary>
	[Conditional("ALLOW_SETEXTRATEXT")]
	public void SetExtraText(string s, float displayTime = 3f)
	{
	}

	/// <summary>
	/// onlyMaxY defaults to true when callers pass only the canvas.
	/// </summary>
	private void ResizeToSafeArea(UICanvas uiCanvas, bool onlyMaxY = true)
	{
	}

	public void UpdateEverything()
	{
	}

	public void Tween_LikesReceived()
	{
	}

	public bool TextMeshProCanRender(TextMeshProUGUI textComponent, string s)
	{
		return default;
	}

	public string FilterOrReplaceBadCharacters(TextMeshProUGUI textComponent, string s)
	{
		return default;
	}

	// Nested type: UIUpdateType
	public enum UIUpdateType
	{
		None = 0,
		GUIPanelActivation = 1,
		Notification = 2,
		ShowDifferentResources = 3
	}
}

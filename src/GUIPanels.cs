using System;
using System.Collections.Generic;
using UnityEngine;
using Prirarix.Base;
using MEC;
using TMPro;
using UnityEngine.UI;
using static PlayerData;

public class GUIPanels : GUIPanelsBase
{
	/// <summary>
	/// Only this class can assign the shared instance; callers can only read it.
	/// </summary>
	public static GUIPanels instance { get; private set; }

	protected override void Awake()
	{
		instance = this;
		base.Awake();
	}

	private void Start()
	{
	}

	private void Update()
	{
	}

	/// <summary>
	/// Every text argument defaults to an empty string and popupImages defaults to null, so a popup
	/// can be shown from its type alone.
	/// </summary>
	public int ShowGUIPopup(Enums.PopupType popupType, string headerText = "", string secondHeaderText = "", string lowestText = "", bool disableExtraGameObject = false, Sprite[] popupImages = null)
	{
		return -1;
	}

	public int ShowGUIPopupAsync(Enums.PopupType popupType, string headerText, string secondHeaderText, string lowestText, AsyncLoad[] linkedLoads, bool disableExtraGameObject = false)
	{
		return -1;
	}

	protected override void LoadAndShowPanelAsync_HandlePanelInteraction(GUIPanelBase panelBasePrefab, PanelInteraction interaction)
	{
		if (interaction == PanelInteraction.HideOthersWhileVisible || interaction == PanelInteraction.HideOthersAndSwitchToScreenSpace)
		{
			foreach (GUIPanelBase panel in openPanels)
			{
				panel.gameObject.SetActive(false);
			}
		}
	}

	protected override CoroutineHandle LoadAndShowPanelAsync_InstanceCreated(GUIPanelBase panelBaseInstance)
	{
		return Timing.RunCoroutine(CreateBackgroundForPanel(panelBaseInstance));
	}

	private IEnumerator<float> CreateBackgroundForPanel(GUIPanelBase panelBaseInstance)
	{
		GUIPanel panel = panelBaseInstance as GUIPanel;
		if (panel != null && panel.panelBackground != Enums.GUIBACKGROUND.None)
		{
			SetupBackground(panel.panelBackground);
			currentPanelBackground.lastPanelToUse = panel.panelType;
		}
		yield break;
	}

	// A shown menu screen (MenuManager's) gives the menu tutorials their turn: one not yet done is shown or queued.
	protected override void PanelInstantiated_PanelShown(GUIPanelBase panelBase)
	{
		if (MenuManager.CurrentScreenEnum == ViewPortUI.ViewPortScreens.NONE) return;
		TutorialSystem tutorials = TutorialSystem.GetOrCreateInstance;
		tutorials.TryShowMenuTutorial(PlayerDataManager.GetOrCreateInstance.tutorialSave);
		tutorials.GetTutorialPanel();
	}

	// A close button left unwired calls the panel's closeButton_Clicked.
	protected override void InstantiateElementPrefab_Instantiated(GUIPanelBase ret)
	{
		if (ret.closeButton != null && string.IsNullOrEmpty(ret.closeButton.componentName))
		{
			ret.closeButton.target = ret.gameObject;
			ret.closeButton.componentName = ret.GetType().Name;
			ret.closeButton.methodName = "closeButton_Clicked";
		}
	}

	public void SetupBackground(Enums.GUIBACKGROUND background, Transform readyInstance = null)
	{
		if (currentPanelBackground.background != background || readyInstance != null)
		{
			DestroyBackground();
			currentPanelBackground.background = background;
			currentPanelBackground.instance = readyInstance;
		}
	}

	public Enums.GUIBACKGROUND GetCurrentBackground()
	{
		return currentPanelBackground.background;
	}

	/// <summary>
	/// This will make the current panel's background be a camera gameobject that is inside a parent gameobject object that has a Overlay canvas.
	/// This should be a temporary measure until the GUIPanels can spawn instances of panels on their own canvas.
	/// </summary>
	public void TryChangeBackgroundToOverlayCamera()
	{
	}

	/// <summary>
	/// This will set back the GUIPanel background camera to be be just any gameobject that is under a parent that has a CreenSpace Camera.
	/// This should be a temporary measure until the GUIPanels can spawn instances of panels on their own canvas.
	/// </summary>
	public void TryChangeBackgroundTocreenSpaceCamera()
	{
	}

	public void TryChangeBackgroundSortingOrder(int newOrder)
	{
	}

	public void DestroyBackground()
	{
		if (currentPanelBackground.instance != null)
		{
			Destroy(currentPanelBackground.instance.gameObject);
		}
		currentPanelBackground = default(GUIPanels.BackgroundPanel);
	}

	protected override void ClosePanelImpl_HandlePanelInteraction(GUIPanelBase panelToClose)
	{
		if (panelToClose.panelInteraction == PanelInteraction.HideOthersWhileVisible || panelToClose.panelInteraction == PanelInteraction.HideOthersAndSwitchToScreenSpace)
		{
			foreach (GUIPanelBase panel in openPanels)
			{
				panel.gameObject.SetActive(true);
			}
		}
	}

	protected override void CloseAllGUIPanels_HandlePanelInteraction(GUIPanelBase panelBase)
	{
	}

	public override void DestroyPanel(GUIPanelBase panelBase)
	{
		if (panelBase != null && currentPanelBackground.lastPanelToUse == panelBase.panelType && panelBase is GUIPanel panel && !panel.manualBackgroundClose)
		{
			DestroyBackground();
		}
		base.DestroyPanel(panelBase);
	}

	public GUIPanels()
	{
	}

	/// <summary>
	/// NonSerialized, so this is never saved with the scene and starts as default(BackgroundPanel).
	/// </summary>
	[NonSerialized]
	private GUIPanels.BackgroundPanel currentPanelBackground;

	/// <summary>
	/// This is a struct, so changing a field on a copy does not change currentPanelBackground;
	/// assign the whole value back.
	/// </summary>
	private struct BackgroundPanel
	{
		public Enums.GUIBACKGROUND background;

		public GUIPANEL lastPanelToUse;

		public Transform instance;
	}

#pragma warning disable 0169
}

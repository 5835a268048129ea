/*
 * Keeps the stack of open UI panels and opens and closes them. ShowPanel loads a prefab from
 * Resources, instantiates it under this object, gives it the next id, pushes it onto openPanels
 * and calls the virtual hooks around init and show. The last entry in openPanels is the top panel,
 * which currentPanel reports and PopPanel closes. CloseGuiPanel takes a panel off the list, then
 * either destroys it at once or leaves it to finish closing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Il2CppDummyDll;
using MEC;
using Prirarix.Base;
using UnityEngine;

[Token(Token = "0x2000075")]
public class GUIPanelsBase : MonoBehaviour
{
	// A panel's prefab is the Resources asset PanelPath + its GUIPANEL name; ShowPanel instantiates a copy under this object.
	public const string PanelPath = "GUIPanels/";

	[NonSerialized]
	public List<GUIPanelBase> openPanels = new List<GUIPanelBase>();

	[NonSerialized]
	private int lastPanelId;

	public GUIPANEL currentPanel
	{
		get
		{
			return openPanels.Count > 0 ? openPanels[openPanels.Count - 1].panelType : GUIPANEL.None;
		}
	}

	protected virtual void Awake()
	{
	}

	public int ShowPanel(GUIPANEL panelType, object[] args = null, AsyncLoad[] linkedLoads = null)
	{
		GUIPanelBase prefab = Resources.Load<GUIPanelBase>(PanelPath + panelType);
		if (prefab == null)
		{
			Debug.LogError("GUIPanels: no panel prefab for " + panelType);
			// No panel is created or added here, and lastPanelId stays unchanged.
			return -1;
		}
		LoadAndShowPanelAsync_HandlePanelInteraction(prefab, prefab.panelInteraction);
		GUIPanelBase panel = Instantiate(prefab, transform);
		panel.name = prefab.name;
		panel.id = ++lastPanelId;
		openPanels.Add(panel);
		panel.gameObject.SetActive(true);
		InstantiateElementPrefab_Instantiated(panel);
		LoadAndShowPanelAsync_InstanceCreated(panel);
		// Null args and loads become empty arrays, so init never receives null.
		panel.init(args ?? new object[0], linkedLoads ?? new AsyncLoad[0]);
		// If init has already started closing the panel, show and its hook are skipped, but the id
		// is still returned.
		if (!panel.isClosing)
		{
			panel.show();
			PanelInstantiated_PanelShown(panel);
		}
		return panel.id;
	}

	public int PushPanel(GUIPANEL panelType, AsyncLoad[] linkedLoads, object[] args)
	{
		return ShowPanel(panelType, args, linkedLoads);
	}

	public void PopPanel(bool closeImmediate, bool destroyBackground)
	{
		if (openPanels.Count > 0)
		{
			CloseGuiPanel(openPanels[openPanels.Count - 1], closeImmediate, destroyBackground);
		}
	}

	public IEnumerator WaitClosePanel(int panelId)
	{
		// Checks once per frame. An id that was never issued, or has already left the list, ends
		// the wait at once.
		while (openPanels.Exists(p => p.id == panelId))
		{
			yield return null;
		}
	}

	// Without an Animator no close animation sends AnimatorEventCall, so the close finishes at once.
	public void CloseGuiPanel(GUIPanelBase panel, bool closeImmediate, bool destroyBackground)
	{
		if (panel == null || panel.isClosing)
		{
			return;
		}
		// The panel is removed before closing starts, so the next panel becomes current even while
		// this one animates out.
		openPanels.Remove(panel);
		ClosePanelImpl_HandlePanelInteraction(panel);
		bool finishNow = closeImmediate || panel.GetComponent<Animator>() == null;
		panel.CloseInternal(finishNow, destroyBackground);
		if (finishNow)
		{
			DestroyPanel(panel);
		}
	}

	protected virtual void LoadAndShowPanelAsync_HandlePanelInteraction(GUIPanelBase panelBasePrefab, PanelInteraction interaction)
	{
	}

	protected virtual CoroutineHandle LoadAndShowPanelAsync_InstanceCreated(GUIPanelBase panelBaseInstance)
	{
		return default(CoroutineHandle);
	}

	protected virtual void PanelInstantiated_PanelShown(GUIPanelBase panelBase)
	{
	}

	protected virtual void InstantiateElementPrefab_Instantiated(GUIPanelBase ret)
	{
	}

	protected virtual void ClosePanelImpl_HandlePanelInteraction(GUIPanelBase panelToClose)
	{
	}

	protected virtual void CloseAllGUIPanels_HandlePanelInteraction(GUIPanelBase panelBase)
	{
	}

	public virtual void DestroyPanel(GUIPanelBase panelBase)
	{
		if (panelBase == null)
		{
			return;
		}
		openPanels.Remove(panelBase);
		Destroy(panelBase.gameObject);
	}
}

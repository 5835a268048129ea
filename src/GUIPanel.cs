using System;
using System.Collections.Generic;
using MEC;
using Prirarix.Base;
using UnityEngine;

/// <summary>
/// this is a base class for POPUP PANELS.
/// POPUP PANELS differ from base GUiPanels in that they open like a popup on top of the current panel
/// and the information in it is usually stored on-the-fly and not in a configuration file somewhere
/// </summary>
public abstract class GUIPanel : GUIPanelBase
{
	protected override void close_handleDestroyBackground(bool destroyBackground)
	{
		destroyBackgroundOnClose = destroyBackground;
		if (destroyBackground)
		{
			GUIPanels.instance.DestroyBackground();
		}
	}

	public override void init(object[] args, AsyncLoad[] linkedLoads)
	{
	}

	public override void show()
	{
	}

	protected override void closing()
	{
	}

	protected override void destroyed()
	{
	}

	public GUIPanels Manager
	{
		get { return GUIManager.instance; }
	}

	// Runs setter with ease(t) for t from 0 to 1 over duration seconds.
	protected static IEnumerator<float> DoEaseValue(float duration, Func<float, float> ease, Action<float> setter)
	{
		for (float t = 0f; t < duration; t += Timing.DeltaTime)
		{
			setter(ease(t / duration));
			yield return Timing.WaitForOneFrame;
		}
		setter(ease(1f));
	}

	// The close has finished: the panel leaves the manager and is destroyed.
	protected void exit()
	{
		GUIManager.instance.DestroyPanel(this);
	}

	protected GUIPanel()
	{
	}

	/// <summary>
	/// A newly added panel uses the clear background unless the Inspector or code picks another.
	/// </summary>
	public Enums.GUIBACKGROUND panelBackground = Enums.GUIBACKGROUND.None;

	public bool manualBackgroundClose;

	/// <summary>
	/// NonSerialized, so this is never stored in the prefab and is only set at runtime.
	/// </summary>
	[NonSerialized]
	public bool destroyBackgroundOnClose;
}

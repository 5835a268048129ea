/*
 * Drives two loading overlays: a darken image whose colour fades over time, and a transparent
 * loading screen whose activation time and reason are recorded. Awake publishes the instance
 * through the static _instance, which LoadingBase.InitLoad uses to soften an opaque black darken
 * image and later to hide LoadingCanvas. A fade is started by LerpScreenDarken or its
 * black/transparent helpers and is advanced once per frame in Update until the target colour is
 * reached. ShowScreenDarkenImmediate cancels any running fade.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Text;

public class LoadingScreenBase : MonoBehaviour
{
	public static LoadingScreenBase _instance;

	public Canvas LoadingCanvas;

	public Image darkenLerpImage;
	[NonSerialized]
	public bool transparentLoadingScreenVisible;
	public RectTransform transparentLoadingScreen;
	[NonSerialized]
	public float transparentLoadingScreenTimeActivated;
	[NonSerialized]
	public float transparentLoadingScreenTimeLastDebug;
	[NonSerialized]
	public int transparentLoadingScreenFrameActivated;
	/// <summary>
	/// Caps the number of long-loading reports; after five, the check still runs but nothing more
	/// is reported.
	/// </summary>
	int longLoadingScreenDebugged = 0;
	[NonSerialized]
	public Prirarix.Base.LoadingScreenReason loadingScreenReason;

	[NonSerialized]
	public bool darkenLerpEnabled = false;
	bool darkenHideWhenDone;	// Bool for hiding the game object when done.
	Color darkenLerpColorFrom;
	Color darkenLerpColorTo;
	/// <summary>
	/// Signed change per second for each channel; Update uses only its magnitude, and MoveTowards
	/// supplies the direction.
	/// </summary>
	Vector4 darkenLerpValuePerSecond;
	
	protected virtual void Awake()
	{
		// An instance that runs Awake later replaces the earlier one.
		_instance = this;
	}

	protected virtual void Start()
	{
	}

	protected virtual void Update()
	{
		if (!darkenLerpEnabled || !darkenLerpImage)
			return;
		// Unscaled time keeps the fade moving while Time.timeScale is zero.
		float dt = Time.unscaledDeltaTime;
		Color c = darkenLerpImage.color;
		// Example: a 2 second fade of alpha from 0 to 1 gives w = 0.5, so at dt = 0.02 alpha rises
		// by 0.01 per frame and finishes after 100 frames.
		c = new Color(
			Mathf.MoveTowards(c.r, darkenLerpColorTo.r, Mathf.Abs(darkenLerpValuePerSecond.x) * dt),
			Mathf.MoveTowards(c.g, darkenLerpColorTo.g, Mathf.Abs(darkenLerpValuePerSecond.y) * dt),
			Mathf.MoveTowards(c.b, darkenLerpColorTo.b, Mathf.Abs(darkenLerpValuePerSecond.z) * dt),
			Mathf.MoveTowards(c.a, darkenLerpColorTo.a, Mathf.Abs(darkenLerpValuePerSecond.w) * dt));
		darkenLerpImage.color = c;
		// MoveTowards stops exactly on the target, so exact equality is enough to end the fade.
		if (c == darkenLerpColorTo)
		{
			darkenLerpEnabled = false;
			if (darkenHideWhenDone)
				darkenLerpImage.gameObject.SetActive(false);
		}
	}

	protected virtual void GetLongTransparentLoadingScreenDebug(StringBuilder sb)
	{
		const float factorSeconds = 1000;
		long mea = MyboxPart.measure("Es obs von");
		// The measured value is compared against 0.2 × 1000 = 200.
		if (mea >= 0.2 * factorSeconds)
		{
			if (longLoadingScreenDebugged < 5)
			{
				float timeNow = Time.realtimeSinceStartup;
				// Only one call for each calculation, if we have done more changes in one frame.
				if (transparentLoadingScreenTimeLastDebug != timeNow)
				{
					string str =
						@"Dauer " + Math.Round(((timeNow - transparentLoadingScreenTimeActivated) * factorSeconds)) +
						@"s: " + mea + sb.ToString() + "\n" +
						Environment.StackTrace + "\n\n" +
						@"Dauer of StackTrace displayed: " +
						Math.Round(((Time.realtimeSinceStartup - timeNow) * factorSeconds)) + @"s.";
					Debug.LogError(str);
					NetworkIndicator.doReconnect("There is a bug in SolidCore " + DateTime.Now.ToString() + @"/" + TimeZone.CurrentTimeZone.StandardName + "\n" + @"<size=16>" + str + @"</size>", 0.5f);
					longLoadingScreenDebugged += 1;
					transparentLoadingScreenTimeLastDebug = timeNow;
				}
			}
		}
	}

	public void ShowScreenDarkenImmediate(bool show, Color color)
	{
		// Cancelling first keeps Update from overwriting the colour set here.
		darkenLerpEnabled = false;
		if (darkenLerpImage)
			darkenLerpImage.color = color;
		if (darkenLerpImage && darkenLerpImage.gameObject.activeSelf != show)
			darkenLerpImage.gameObject.SetActive(show);
	}

	public void ShowScreenDarkenImmediate(bool show)
	{
		darkenLerpEnabled = false;
		// Shows opaque black, or hides with fully transparent black.
		ShowScreenDarkenImmediate(show, new Color(0, 0, 0, show ? 1.0f : 0.0f));
	}

	/// <summary>
	/// Return true if any loading screen: 1. Loading 2. tansparent 3. darkenning 
	/// </summary>
	/// <returns><c>true</c>, if screen visible was looadinged, <c>false</c> otherwise.</returns>
	public bool LoadingScreenVisible()
	{
		// Only the transparent-screen flag and a running fade count; a darken image left visible
		// after its fade has ended does not.
		return
			transparentLoadingScreenVisible ||
			darkenLerpEnabled;
	}

	public void LerpScreenDarken(float seconds , bool hideWhenDone ,  Color colorFrom , Color colorTo)
	{
		// Update starts from the image's current colour, not from colorFrom; colorFrom only sets
		// the rate. Example: seconds 0.5 with alpha going from 1 to 0 gives w = -2, so alpha falls
		// by 2 per second.
		darkenLerpEnabled = true;
		darkenHideWhenDone = hideWhenDone;
		darkenLerpColorFrom = colorFrom;
		darkenLerpColorTo = colorTo;
		darkenLerpValuePerSecond = new Vector4(
			(colorTo.r - colorFrom.r) / seconds,
			(colorTo.g - colorFrom.g) / seconds,
			(colorTo.b - colorFrom.b) / seconds,
			(colorTo.a - colorFrom.a) / seconds
		);

	}

	/// <summary>
	/// Lerps from transparent to black.
	/// </summary>
	/// <param name="seconds">Seconds.</param>
	public virtual void LerpScreenDarkenTransparentToBlack(float seconds, bool hideWhenDone)
	{
		Color colorFrom = new Color(0, 0, 0, 0);
		Color colorTo = new Color(0, 0, 0, 1);
		// Setting the start colour and activating the image first makes the fade actually begin at
		// colorFrom.
		ShowScreenDarkenImmediate(true, colorFrom);
		LerpScreenDarken(seconds, hideWhenDone, colorFrom, colorTo);
	}

	/// <summary>
	/// Lerps from black to transparent (shows darken image)..
	/// </summary>
	/// <param name="seconds">Seconds.</param>
	public virtual void LerpScreenDarkenBlackToTransparent(float seconds, bool hideWhenDone)
	{
		Color colorFrom = new Color(0, 0, 0, 1);
		Color colorTo = new Color(0, 0, 0, 0);
		ShowScreenDarkenImmediate(true , colorFrom);
		LerpScreenDarken(seconds, hideWhenDone, colorFrom, colorTo);
	}

	/// <summary>
	/// Sets the transparent loading screen visible.
	/// </summary>
	/// <param name="visible">If set to <c>true</c> visible.</param>
	/// <param name="reason">In what (harmless) situation we have dark loading screen</param>
	public void SetTransparentLoadingScreenVisible(bool visible, Prirarix.Base.LoadingScreenReason reason)
	{
		// The reason and start time are recorded only when the screen goes from hidden to visible,
		// so repeated show calls keep the original start that GetLongTransparentLoadingScreenDebug
		// measures from.
		if (!transparentLoadingScreenVisible)
		{
			if (visible)
			{
				loadingScreenReason = reason;
				transparentLoadingScreenTimeActivated = Time.realtimeSinceStartup;
				transparentLoadingScreenFrameActivated = Time.frameCount;
			}
		}
		transparentLoadingScreenVisible = visible;
		// Logged on every call, including hide calls and repeated show calls.
		MyboxPart.LogConsole("LoadingScreen:" + reason);
		transparentLoadingScreen.gameObject.SetActive(visible);
	}
	
	protected bool DebugLoadingScreen()
	{
		// Not virtual, so subclasses cannot change this result.
		return true;
	}
}

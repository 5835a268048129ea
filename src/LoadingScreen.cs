/*
 * Loading screen that registers itself as the static instance and can skip upcoming
 * black-to-transparent fades; the transparent-to-black fade always passes through to the base.
 */
using System.Text;
using UnityEngine;
using Prirarix.Base;

public class LoadingScreen : LoadingScreenBase
{
	protected override void Awake()
	{
		instance = this;
		base.Awake();
	}

	protected override void GetLongTransparentLoadingScreenDebug(StringBuilder sb)
	{
	}

	public void AddLerpScreenDarkenToTransparentSkips(int timesToSkip)
	{
		skipLerpScreenDarkenToTransparentCount += timesToSkip;
	}

	public override void LerpScreenDarkenTransparentToBlack(float seconds, bool hideWhenDone)
	{
		base.LerpScreenDarkenTransparentToBlack(seconds, hideWhenDone);
	}

	public override void LerpScreenDarkenBlackToTransparent(float seconds, bool hideWhenDone)
	{
		// Each requested skip swallows one call: after AddLerpScreenDarkenToTransparentSkips(2),
		// the next two calls return early and the third fades.
		if (skipLerpScreenDarkenToTransparentCount > 0)
		{
			skipLerpScreenDarkenToTransparentCount--;
			return;
		}
		base.LerpScreenDarkenBlackToTransparent(seconds, hideWhenDone);
	}

	public LoadingScreen()
	{
	}

	public static LoadingScreen instance;

	private int skipLerpScreenDarkenToTransparentCount;
}

using System.Text;
using UnityEngine;
using Prirarix.Base;

public class LoadingScreen : LoadingScreenBase
{
	protected override void Awake()
	{
	}

	protected override void GetLongTransparentLoadingScreenDebug(StringBuilder sb)
	{
	}

	public void AddLerpScreenDarkenToTransparentSkips(int timesToSkip)
	{
	}

	public override void LerpScreenDarkenTransparentToBlack(float seconds, bool hideWhenDone)
	{
	}

	public override void LerpScreenDarkenBlackToTransparent(float seconds, bool hideWhenDone)
	{
	}

	public LoadingScreen()
	{
	}

	public static LoadingScreen instance;

	/// <summary>
	/// Set through AddLerpScreenDarkenToTransparentSkips.
	/// </summary>
	private int skipLerpScreenDarkenToTransparentCount;
}

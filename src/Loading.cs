using UnityEngine;
using UnityEngine.UI;

public class Loading : LoadingBase
{
	/// <summary>
	/// Static reference, so other scripts can reach this loader without a scene lookup.
	/// </summary>
	public static Loading instance;

	public Image splashScreenImage;

	public Image localizedLogoImage;

	[Tooltip("To sample desired frame of animator. Set it to the exact frame count from which your animation is identical to your main menu. Set to 0 to disable this feature.")]
	public float animationPauseFrame;

	private int animationPaused;

	private string loadLogoLanguage;

	/// <summary>
	/// ResourceRequest is Unity's asynchronous Resources.LoadAsync handle; its asset is only usable
	/// once isDone is true.
	/// </summary>
	private ResourceRequest logoLoadRequest;

	private void Awake()
	{
	}

	private void Start()
	{
	}

	private void Update()
	{
	}

	private void LateUpdate()
	{
	}

	protected override bool InitSceneAllDone()
	{
		return default(bool);
	}

	protected override Coroutine LoadingDone()
	{
		return null;
	}

	protected override System.Collections.IEnumerator ApplySettingsFromDatabase()
	{
		return null;
	}

	protected override void SetLoadInfoValues()
	{
	}

	protected override void OnPreAttPopup()
	{
	}

	protected override void OnAfterAttPopup()
	{
	}

	protected override void OnAttStatusSet()
	{
	}

	private void CheckLocalizedLogo()
	{
	}
}

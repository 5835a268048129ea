/*
 * Loading screen built on LoadingBase. It registers itself as the static instance and forwards
 * Awake, Start and Update to the base's _Awake, _Start and _Update. It reports finished steps
 * through LoadDone. Each frame it watches the asynchronous scene load and lets the scene activate
 * once loading reaches the point where Unity holds it.
 */
using UnityEngine;
using UnityEngine.UI;

public class Loading : LoadingBase
{
	public static Loading instance;

	public Image splashScreenImage;

	public Image localizedLogoImage;

	[Tooltip("To sample desired frame of animator. Set it to the exact frame count from which your animation is identical to your main menu. Set to 0 to disable this feature.")]
	public float animationPauseFrame;

	private int animationPaused;

	private string loadLogoLanguage;

	private ResourceRequest logoLoadRequest;

	private void Awake()
	{
		instance = this;
		_Awake();
	}

	private void Start()
	{
		_Start();
	}

	private void Update()
	{
		_Update();
		// Unity holds an async load with allowSceneActivation off at progress 0.9, and setting the
		// flag here releases it. The flag then stays true, so this branch and its LoadDone run
		// once.
		if (loadScene != null && !loadScene.allowSceneActivation && loadScene.progress >= 0.9f)
		{
			loadScene.allowSceneActivation = true;
			LoadDone(LoadProgress.InitSceneLoadDone);
			Debug.Log("Loading: InitScene activated");
		}
	}

	private void LateUpdate()
	{
	}

	protected override bool InitSceneAllDone()
	{
		return loadScene.isDone;
	}

	protected override Coroutine LoadingDone()
	{
		LoadDone(LoadProgress.ConnectedToServer);
		return null;
	}

	protected override System.Collections.IEnumerator ApplySettingsFromDatabase()
	{
		I2.Loc.LocalizationManager.CurrentLanguage = PlayerPreferences.Instance.Language;
		Debug.Log("Settings applied: language " + I2.Loc.LocalizationManager.CurrentLanguageCode);
		LoadDone(LoadProgress.TranslationsLoaded);
		yield break;
	}

	protected override void SetLoadInfoValues()
	{
		// The array has one entry per LoadProgress value up to Done, and each entry gets an equal
		// weight so the weights sum to 1. With five entries, each weighs 0.2.
		loadInfos = new LoadProgressInfo[(int)LoadProgress.Done + 1];
		for (int i = 0; i < loadInfos.Length; i++)
			loadInfos[i].weight = 1f / loadInfos.Length;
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

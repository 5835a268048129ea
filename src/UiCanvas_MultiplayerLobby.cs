using System.Collections;
using Prirarix.Base;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UiCanvas_MultiplayerLobby : GUIPanel
{
	public TextMeshProUGUI TargetText;
	public TextMeshProUGUI RunnersLoadedText;
	public TextMeshProUGUI RunnersText;
	public Image BackgroundImage;
	private Color BackgroundStartColor;
	private Color BackgroundTransparentColor;
	private bool animationFinished = false;

	public AnimationClip BottomTextsAnim;
	public GameObject BottomTextsGO;
	public AnimationClip CharacterFadeOutAnim;
	public GameObject CharacterFadeOutGO;
	
	private int runnersTotalCount;
	private int runnersLoaded;
	private int loaded;
	private float lastRunnerTime;

	/// <summary>
	/// Declaration order fixes the values from NotStarted = 0 to Done = 6, following the loading
	/// stages. Reordering changes any stored or compared value.
	/// </summary>
	public enum LoadingStatus
	{
		NotStarted,
		Started,
		PlayersLoaded,
		SiteLoaded,
		BlocksLoaded,
		SpeedUpStarted,
		Done
	}

	private LoadingStatus loadingStatus;
	private bool animatingClosing;

	public static object[] GetArgs(int opponentCount)
	{
		return new object[] { opponentCount };
	}

	// Opened by the race with its opponent count: the runners are the opponents and the player.
	public override void init(object[] args, AsyncLoad[] linkedLoads)
	{
		runnersTotalCount = (int)args[0] + 1;
	}

	// The qualifier's target place, no runner in yet, the loading started.
	public override void show()
	{
		GeneralConfigsAsset.MultiplayerSettings settings = ResLoad.instance.GeneralConfigs.multiplayerSettings;
		TargetText.text = settings.qualifiers[SceneSwitcher.currentLoadData.locationId].targetPosition.ToString();
		BackgroundStartColor = BackgroundImage.color;
		BackgroundTransparentColor = new Color(BackgroundStartColor.r, BackgroundStartColor.g, BackgroundStartColor.b, 0f);
		UpdateRunnersText(0);
		UpdateLoadingStatus(LoadingStatus.Started);
	}

	protected override void closing()
	{
	}

	public override void updateUI(GUIPANELUPDATEACTION updateAction)
	{
	}

	protected override void destroyed()
	{
	}

	protected override void animatorEventFinished()
	{
		exit();
	}

	// The lobby closes by itself once the race is loaded.
	public override void closeButton_Clicked()
	{
	}

	void OnDisable()
	{
	}

	void OnEnable()
	{
	}

	// The runners come in one by one, a quarter second apart; once all are in and loading is done, the lobby closes.
	private void Update()
	{
		if (animatingClosing)
			return;
		if (runnersLoaded < loaded && Time.time >= lastRunnerTime + 0.25f)
		{
			runnersLoaded++;
			lastRunnerTime = Time.time;
			RunnersLoadedText.text = runnersLoaded + "/" + runnersTotalCount;
		}
		if (loadingStatus == LoadingStatus.Done && runnersLoaded == runnersTotalCount)
			StartAnimateClosing();
	}

	public void RunnersLoading(int totalRunnerCount)
	{
		runnersTotalCount = totalRunnerCount;
		UpdateRunnersText(loaded);
	}

	/// <summary>
	/// This parameter hides the field of the same name. Inside this method the field must be
	/// reached as this.loaded.
	/// </summary>
	public void UpdateRunnersText(int loaded)
	{
		this.loaded = Mathf.Min(loaded, runnersTotalCount);
		RunnersLoadedText.text = runnersLoaded + "/" + runnersTotalCount;
	}

	public void UpdateLoadingStatus(LoadingStatus newStatus)
	{
		loadingStatus = newStatus;
		RunnersText.text = newStatus.ToString();
	}

	public bool LobbyFadeOutAnimationFinished()
	{
		return animationFinished;
	}

	public void StartAnimateClosing()
	{
		animatingClosing = true;
		StartCoroutine(AnimateClosing());
	}

	// The bottom texts go, the characters fade out and the background turns transparent over half a second.
	private IEnumerator AnimateClosing()
	{
		BottomTextsGO.SetActive(false);
		CharacterFadeOutGO.SetActive(false);
		for (float t = 0f; t < 0.5f; t += Time.deltaTime)
		{
			BackgroundImage.color = Color.Lerp(BackgroundStartColor, BackgroundTransparentColor, t / 0.5f);
			yield return null;
		}
		BackgroundImage.color = BackgroundTransparentColor;
		animationFinished = true;
		Close(true);
	}
}

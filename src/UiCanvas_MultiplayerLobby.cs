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
		return null;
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

	public override void updateUI(GUIPANELUPDATEACTION updateAction)
	{
	}

	protected override void destroyed()
	{
	}

	protected override void animatorEventFinished()
	{
	}

	public override void closeButton_Clicked()
	{
	}

	void OnDisable()
	{
	}

	void OnEnable()
	{
	}

	private void Update()
	{
	}
	public void RunnersLoading(int totalRunnerCount)
	{
	}

	/// <summary>
	/// This parameter hides the field of the same name. Inside this method the field must be
	/// reached as this.loaded.
	/// </summary>
	public void UpdateRunnersText(int loaded)
	{
	}

	public void UpdateLoadingStatus(LoadingStatus newStatus)
	{
	}

	public bool LobbyFadeOutAnimationFinished()
	{
		return default(bool);
	}

	public void StartAnimateClosing()
	{
	}

	private IEnumerator AnimateClosing()
	{
		yield return null;
	}
}

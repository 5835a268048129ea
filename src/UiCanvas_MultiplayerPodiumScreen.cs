using System.Collections;
using System.Collections.Generic;
using Cinemachine;
using Prirarix.Base;
using TMPro;
using UnityEngine;
using UnityEngine.Playables;

public class UiCanvas_MultiplayerPodiumScreen : GUIPanel
{
	public CinemachineVirtualCamera StartingCamera;
	public CinemachineVirtualCamera EndCamera;
	public Transform PanelCamera;
	public Transform ModelCamera;
	public Transform ModelHolder;
	public PlayableDirector director;
	public PlayableBinding[] playableBindings;
	public Animator characterAnimator;
	public RuntimeAnimatorController customNomRuntimeController;
	public Animator[] animatorsToChange;
	public Transform[] characterPositions;
	public TextMeshPro[] PlacementTexts;
	public TextMeshPro NotOnPodiumText;
	public LayerMask cullingMask;
	public int cameraDepth;
	public RectTransform TapToCloseRect;

	/// <summary>
	/// Camera.cullingMask is an int and Camera.depth is a float, which is why these saved defaults
	/// use those types.
	/// </summary>
	private int defaultCullingMaskForCamera;
	private float defaultDepthForCamera;
	public static readonly int PositionId;
	/// <summary>
	/// A const is not serialized, so the Inspector cannot change this per instance.
	/// </summary>
	private const int enableCloseTime = 5;
	private float activeTimer;
	private Vector3 panelCameraPos;
	private Vector3 modelCameraPos;
	private ICinemachineCamera cinemachineCamera;

	public static object[] GetArgs(int opponentCount)
	{
		return new object[] { opponentCount };
	}

	// The race's placements at the finish: the first ones on the podium's places, the player's model on its own
	// place, or its place of all runners below the podium when it is off it.
	public override void init(object[] args, AsyncLoad[] linkedLoads)
	{
		List<GhostPlaybackController> placements = ToList(LevelController.instance.multiplayerController.placements);
		for (int i = 0; i < PlacementTexts.Length; i++)
			PlacementTexts[i].text = i < placements.Count ? (i + 1) + ". " + placements[i].name.Replace("(Clone)", "") : "";
		int place = placements.IndexOf(PlayerData.Instance.bodyController) + 1;
		bool onPodium = place <= characterPositions.Length;
		ModelHolder.gameObject.SetActive(onPodium);
		if (onPodium)
			ModelHolder.position = characterPositions[place - 1].position;
		NotOnPodiumText.text = place + "/" + ((int)args[0] + 1);
		NotOnPodiumText.gameObject.SetActive(!onPodium);
	}

	/// <summary>
	/// Copies source into a new list in one pass. A null source throws ArgumentNullException from
	/// the List constructor.
	/// </summary>
	private List<TSource> ToList<TSource>(IEnumerable<TSource> source) => new List<TSource>(source);

	// Tapping closes the podium only after a while.
	public override void show()
	{
		activeTimer = 0f;
		TapToCloseRect.gameObject.SetActive(false);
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
	// The race's run ends from here: it is saved, and the menu comes back.
	public override void closeButton_Clicked()
	{
		if (activeTimer < enableCloseTime)
			return;
		Close(true);
		LevelController.instance.RunEnded(Analytics.GAME_RESULT.multiplayer_win);
	}
	void OnDisable()
	{
	}
	void OnEnable()
	{
	}
	private void Update()
	{
		activeTimer += Time.deltaTime;
		if (activeTimer >= enableCloseTime)
			TapToCloseRect.gameObject.SetActive(true);
	}
}

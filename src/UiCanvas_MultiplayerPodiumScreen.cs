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
		return null;
	}

	public override void init(object[] args, AsyncLoad[] linkedLoads)
	{
	}

	/// <summary>
	/// Copies source into a new list in one pass. A null source throws ArgumentNullException from
	/// the List constructor.
	/// </summary>
	private List<TSource> ToList<TSource>(IEnumerable<TSource> source) => new List<TSource>(source);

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
}

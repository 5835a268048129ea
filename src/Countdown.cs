/*
 * Holds the Inspector settings for a countdown animation: the text steps, total duration, scale
 * and last-step rotation curves, and rotation strength. It also keeps flags for progress and
 * completion.
 */
using System.Collections;
using UnityEngine;
using TMPro;
using UnityEngine.Rendering;

public class Countdown : MonoBehaviour
{
	public TextMeshProUGUI CountdownText;
	public Transform AnimationRoot;
	public float FullAnimationDuration;
	public string[] CountdownSteps;
	public AnimationCurve AnimationScaleCurve;
	public AnimationCurve LastStepRotationCurve;
	public GameObject CountdownGameObject;
	public float RotationStrength;
	public float lastStepScaleMultiplier;
	public bool isLastStep;
	private bool CountdownInProgress;
	/// <summary>
	/// The field stays public for other scripts but is kept out of the Inspector.
	/// </summary>
	[HideInInspector]
	public bool AnimationFinished;

	private void Start()
	{
	}

	private void Awake()
	{
	}


	private void Update()
	{
	}

	/// <summary>
	/// This makes the method runnable from the component's context menu in the editor.
	/// </summary>
	[ContextMenu("BeginCountdownAnimation")]
	public void BeginCountdownAnimation()
	{
	}

	private IEnumerator CountdownAnimation()
	{
		return null;
	}



}

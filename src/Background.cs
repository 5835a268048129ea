/*
 * Unity component that holds the scene state for a city backdrop and a cloud layer: holder
 * transforms, a cloud height range, a Y and Z placement for the backdrop, a speed vector and X
 * extent for each layer, and a handle for a MEC coroutine. ShowPanelItems yields floats, the form
 * that MEC's Timing runs, and takes the same Enums.Site type that InitBackgrounds takes.
 */
using System.Collections.Generic;
using MEC;
using UnityEngine;

public class Background : MonoBehaviour
{

public Transform cityBackgroundHolder;
public Transform cloudsHolder;
[Space]
public float cloudsMinHeight;
public float cloudsMaxHeight;
[Space]
public float backgroundYPos;
public float backgroundZPos;
[System.NonSerialized]
public Transform myTransform;

[System.NonSerialized]
private Transform[] cityBackgrounds;
[System.NonSerialized]
private Transform[] clouds;
[System.NonSerialized]
private float screenWidth;
[System.NonSerialized]
private Vector3 citySpeed;
[System.NonSerialized]
private Vector3 cloudSpeed;
[System.NonSerialized]
private readonly float citySpeedBase;
[System.NonSerialized]
private readonly float cloudSpeedBase;
[System.NonSerialized]
private float cityExtentsX;
[System.NonSerialized]
private float cloudExtentsX;
[System.NonSerialized]
private float prevDeviationX;
public Transform loadedBackground;
[System.NonSerialized]
private bool backgroundLoaded;
CoroutineHandle LoadBGHandle;

private void Awake()
{
}

void OnEnable()
{
}

private void OnDestroy()
{
}

/// <summary>
/// The parameter defaults to Enums.Site.Downtown_Greybox, so a call with no argument picks that
/// site.
/// </summary>
public void InitBackgrounds(Enums.Site levelBackground = Enums.Site.Downtown_Greybox)
{
}

public bool IsBackgroundLoaded
{
	get
	{
		return false;
	}
}

IEnumerator<float> ShowPanelItems(Enums.Site background)
{
	return null;
}

private void Update()
{
}

public void UpdateBackground()
{
}

public void UpdateDeviation()
{
}

}

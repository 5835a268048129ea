/*
 * Scene component exposing a static instance property with a private setter, and two pivot-change
 * overloads: one takes a caller Transform and a canvas RectTransform, the other a point plus the
 * RectTransform whose pivot changes.
 */
using UnityEngine;
using MEC;
using UnityEngine.UI;
using TMPro;
using Prirarix.Base;

public class GUIPanelActions : MonoBehaviour
{
	public static GUIPanelActions instance { get; private set; }

	private void Awake()
	{
	}

	public void effect_ChangePivotPointToCaller(Transform linkedItem, RectTransform rectTransformCanvas)
	{
	}

	public void effect_ChangePivotPointToCaller(Vector2 point, RectTransform rectTransformCanvas, RectTransform objectPivotToChange)
	{
	}

	/// <summary>
	/// None is the first member, so it is this enum's default value (0).
	/// </summary>
	public enum NOTIFICATION_INDICATION_TYPE
	{
		None,
		UI_BUMP_UP_DOWN_SCALE_CODE,
		UI_BUMP_UP_DOWN_SCALE_ANIMATION,
		UNLOCK_BUFF,
		UI_GENERAL_NOTIFICATION_IMAGE,
		UI_FLOATINGTEXT,
		UI_CLIENTSIDE_EVENT
	}
}

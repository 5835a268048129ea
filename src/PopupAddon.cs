/*
 * Holds a popup's header, upper and bottom texts, three image slots, OK and cancel listeners, a
 * timeline director and an extra object. It also has two inspector flags, one for darkening and
 * one for a canvas close button.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Prirarix.Base;
using UnityEngine.Playables;

public class PopupAddon : MonoBehaviour {
	public TextMeshProUGUI HeaderText;

	public TextMeshProUGUI UpperText;

	public Image PopupImage;

	public Image SecondPopupImage;

	public Image ThirdPopupImage;

	public TextMeshProUGUI BottomText;

	public InputListener OKButton;

	public InputListener CancelButton;

	public PlayableDirector TimelineClip;

	public GameObject ExtraGameObject;

	public bool DisablePopupDarken;

	public bool EnablePopupCanvasCloseButton;

	public void Setup(Enums.PopupType popupType, string headerText, string upperText, Sprite[] popupImages, string bottomText, bool disableExtraGameOject) { }
}

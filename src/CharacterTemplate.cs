/*
 * Holds the UI parts of one character card: bonus display, select, unlock and not-enough-currency
 * buttons, images, stamps and two animations. The fields marked NonSerialized exist only at
 * runtime and are not saved with the scene or prefab. They include the character, a
 * click-notification transform and its active-or-loading flag.
 */
using System;
using Prirarix.Base;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class CharacterTemplate : MonoBehaviour {
	public RectTransform HiddenBonusGameObject;

	public TextMeshProUGUI BonusText;

	public InputListener CharacterButton;

	public InputListener CharacterSelectButton;

	public Image CharacterSelectButtonImage;

	public TextMeshProUGUI CharacterSelectButtonText;

	public InputListener UnlockButton;

	public InputListener NotEnoughCoinsButton;

	public TextMeshProUGUI NotEnoughCoinsText;

	public Image NotEnoughCurrencyImage;

	public Image CharacterImage;

	public Image SelectedImage;

	public TextMeshProUGUI CharacterSelectedText;

	public Image CharacterNotificationIcon;

	public Image NewStamp;

	public Animation EnvelopeOpenAnimation;

	public RectTransform SelectButtonClickNotificationHolder;

	public float ClickNotificationVisibleTime;

	public Animation CharacterSelectedAnimation;

	/// <summary>
	/// Unity does not serialize NonSerialized fields, so these start at their C# defaults each time
	/// the component is loaded, whatever a prefab holds.
	/// </summary>
	[NonSerialized]
	public Enums.Character character;

	[NonSerialized]
	public bool ComingSoonCharacter;

	[NonSerialized]
	public bool BonusOpening;

	[NonSerialized]
	public Transform ClickNotification;

	[NonSerialized]
	public bool ClickNotificationActiveOrLoading;

	/// <summary>
	/// This field is private and has no SerializeField, so Unity does not save it either; it starts
	/// at zero.
	/// </summary>
	private float clickNotificationTimer;

	public void SetClickNotificationTransform(Transform trans) { }
	private void LateUpdate() { }
	private void DestroyClickNotification() { }
	public void ClickNotificationDestoyed() { }
}

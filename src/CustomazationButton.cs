/*
 * Holds a customization button's background and icon images, label, input listener, unlock price
 * layout with currency icon and price text, plus default and selected sprites and a default
 * background color.
 */
using Prirarix.Base;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class CustomazationButton : MonoBehaviour {
	public Image ButtonBGImage;

	public Image ButtonIcon;

	public TextMeshProUGUI ButtonText;

	public InputListener ButtonInputListener;

	public RectTransform UnlockPriceLayout;

	public Image UnlockCurrencyIcon;

	public TextMeshProUGUI UnlockPriceText;

	public Sprite DefaultButtonSprite;

	public Sprite SelectedButtonSprite;

	public Color DefaultBGColor;

	[System.NonSerialized]
	public bool locked;

	[System.NonSerialized]
	public bool iconUsed;

	/// <summary>
	/// The currency type and price are optional and default to GLOBALTYPE.None and 0.
	/// </summary>
	public void SetLocked(bool locked, bool selected, GLOBALTYPE unlockCurrencyType = GLOBALTYPE.None, int unlockPrice = 0) { }
	public void LoadChoiceIcon(ResLoad.DataTextures texture, Color color1, Color color2, Color color3) { }
	public void SetSelection(bool selected) { }
}

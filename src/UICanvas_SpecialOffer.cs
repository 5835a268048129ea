using System;
using System.Runtime.InteropServices;
using Prirarix;
using Prirarix.Base;
using Structs;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UICanvas_SpecialOffer : GUIPanel
{
	public TextMeshProUGUI ItemNameText;

	public TextMeshProUGUI OfferDescriptionText;

	public TextMeshProUGUI AmountText;

	public Image Image;

	public Image SecondImage;

	public RectTransform ValueStamp;

	public TextMeshProUGUI ValueStampText;

	public InputListener BuyButton;

	public TextMeshProUGUI BuyButtonText;

	private int offerIndex;

	private bool characterBought;

	/// <summary>
	/// These public fields are NonSerialized, so Unity neither saves them nor shows them in the
	/// Inspector. Each starts at its type's default until set at runtime.
	/// </summary>
	[NonSerialized]
	public bool triggered;

	[NonSerialized]
	public int buyAttemptCount;

	[NonSerialized]
	public GUIPANEL fromPanel;

	[NonSerialized]
	public GeneralConfigsAsset.ShopItem offerItem;

	public static object[] GetArgs(int offerIndex, bool triggered, GUIPANEL fromPanel)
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

	private bool checkSpecialOfferAvailability(int offersUsed, int offerIndex)
	{
		return default(bool);
	}

	private bool checkIfCharacterCanBeBought(int itemValue)
	{
		return default(bool);
	}

	public void BuyOfferClicked()
	{
	}

	private bool HandleRealMoneyPurchase(int itemIndex, bool specialOffer = false)
	{
		return default(bool);
	}

	/// <summary>
	/// chestRewards is marked Optional with no default value, so a caller that leaves it out passes
	/// null.
	/// </summary>
	public void ShowBoughtPurchase(Value[] rewards, [Optional] Value[] chestRewards)
	{
	}

	public void RewardPopupClosed()
	{
	}

	public UICanvas_SpecialOffer()
	{
	}
}

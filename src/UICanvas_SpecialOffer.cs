/*
 * Shows one special offer from the loaded shop config and starts its real-money purchase. init
 * reads the offer index, trigger flag and source panel from three args and caches offerItem; show
 * fills the texts, stamp and price from offerItem, so init must run first. BuyOfferClicked counts
 * the attempt, reports it to analytics and starts the purchase, whose callback either credits the
 * rewards through ShowBoughtPurchase or reports the failure and changes the button text.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using Prirarix;
using Prirarix.Base;
using Prirarix.UserDataHandling;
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
		// Boxes the values in the order init unboxes them: index, triggered flag, source panel.
		return new object[] { offerIndex, triggered, fromPanel };
	}

	// Opened without args (a menu control), it shows the first offer.
	public override void init(object[] args, AsyncLoad[] linkedLoads)
	{
		// args must not be null, since Length is read directly; with any other length the three
		// fields keep their current values.
		if (args.Length == 3)
		{
			// The unboxing casts need the exact types GetArgs puts in; another type throws
			// InvalidCastException.
			offerIndex = (int)args[0];
			triggered = (bool)args[1];
			fromPanel = (GUIPANEL)args[2];
		}
		// offerIndex must be a valid position in SpecialOffers.
		offerItem = ResLoad.instance.GeneralConfigs.shop.SpecialOffers[offerIndex];
	}

	public override void show()
	{
		ItemNameText.text = LocManager.GetText(offerItem.itemName.ToString());
		OfferDescriptionText.text = LocManager.GetText(offerItem.offerDescription.ToString());
		// Example: amounts 100 and 5 give "x100 + x5".
		AmountText.text = string.Join(" + ", offerItem.itemValues.Select(value => "x" + value.Amount));
		ValueStamp.gameObject.SetActive(offerItem.showValueStamp);
		// The localized text is used as a format string, so a {0} in it is replaced by
		// valueStampTextArg.
		ValueStampText.text = string.Format(LocManager.GetText(offerItem.valueStampText.ToString()), offerItem.valueStampTextArg);
		// Invariant culture fixes a dot separator and two decimals, e.g. 4.5 shows as 4.50 on
		// every device locale.
		BuyButtonText.text = offerItem.offlinePrice.ToString("0.00", CultureInfo.InvariantCulture);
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
		// Starting from 0, the first click reports 1; the count grows with each click on this
		// panel.
		buyAttemptCount++;
		Analytics.Instance.OfferPopupPressed("buy", offerItem.shopID, triggered, buyAttemptCount, fromPanel, offerItem.runtimePlacement);
		// Passing true reads the index from SpecialOffers, the same list init used; the bool
		// result is ignored here.
		HandleRealMoneyPurchase(offerIndex, true);
	}

	// False when there is no store to ask. Only a paid purchase gives the items; a refused one says so.
	private bool HandleRealMoneyPurchase(int itemIndex, bool specialOffer = false)
	{
		if (MainBase._instance.IAPHandler == null)
			return false;
		GeneralConfigsAsset.Shop shop = ResLoad.instance.GeneralConfigs.shop;
		// With the default false the index is read from ShopItems instead.
		GeneralConfigsAsset.ShopItem item = specialOffer ? shop.SpecialOffers[itemIndex] : shop.ShopItems[itemIndex];
		// The callback captures item, so it credits the item chosen here; returning true means the
		// request was started, not that it succeeded.
		MainBase._instance.IAPHandler.Purchase(item.shopID, (paid, reason) =>
		{
			if (paid)
			{
				ShowBoughtPurchase(item.itemValues);
				return;
			}
			// Empty strings fill the last two analytics arguments.
			Analytics.Instance.IAP_PurchaseFailed(item.shopID, reason, "", "");
			BuyButtonText.text = LocManager.GetText("txt_purchase_failed");
		});
		return true;
	}

	/// <summary>
	/// chestRewards is marked Optional with no default value, so a caller that leaves it out passes
	/// null.
	/// </summary>
	// Each reward is added to the save value of its type's name.
	public void ShowBoughtPurchase(Value[] rewards, [Optional] Value[] chestRewards)
	{
		// Rewards come first, then chest rewards; rewards itself must not be null.
		foreach (Value reward in rewards.Concat(chestRewards ?? new Value[0]))
		{
			// A reward whose type name matches no IntValues member is skipped with no message.
			if (Enum.TryParse(reward.Type.ToString(), out IntValues saveValue))
				IntValueController.SetValue(saveValue, IntValueController.GetValue(saveValue) + reward.Amount);
		}
		OfferDescriptionText.text = LocManager.GetText("txt_purchase_done");
		// After a paid purchase the button is hidden, so it can't be pressed again on this panel.
		BuyButton.gameObject.SetActive(false);
	}

	public void RewardPopupClosed()
	{
	}

	public UICanvas_SpecialOffer()
	{
	}
}

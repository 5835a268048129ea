/*
 * Fills a shop offer card from a ShopItem config. The first item image becomes the offer picture
 * and the localized item name becomes the header. The item's values, paired by index with its
 * images and names, become rewards, and these drive the description text. SetupLayout validates
 * the values and stores the item before calling setOfferDescription, which reads that stored item
 * back. It then hides the reward row and, when a fallback material is set, copies that material's
 * main texture onto the listed texts.
 */
using System.Collections.Generic;
using Prirarix.Base;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class OfferLayout : MonoBehaviour
{
    public TextMeshProUGUI headerText;
    public Image offerImage;
    public TextMeshProUGUI offerDescription;
    public TextMeshProUGUI offerDescriptionFirstPart;
    public TextMeshProUGUI offerDescriptionSecondPart;
    public RectTransform rewardLayout;
    public RewardTemplate rewardTemplate;
    public RectTransform plusSign;
    public TextMeshProUGUI BuyButtonText;
    public Material FontFallBackMat;
    public TextMeshProUGUI[] textsToUseFallbackFontMat;

    private GeneralConfigsAsset.ShopItem shopItem;
    private List<Reward> rewards;

    /// <summary>
    /// One reward entry: an image, a localization key that serves both as the display name and to
    /// classify the reward, and a value whose Amount is shown.
    /// </summary>
    private struct Reward
    {
        public ResLoad.Images itemImage;
        public Loc.ID itemName;
        public Structs.Value itemValue;

        public Reward(ResLoad.Images itemImage, Loc.ID itemName, Structs.Value itemValue)
        {
            this.itemImage = itemImage;
            this.itemName = itemName;
            this.itemValue = itemValue;
        }
    }

    public void SetupLayout(GeneralConfigsAsset.ShopItem shopItem)
    {
        // Items whose values are null or empty are logged and skipped, and every widget keeps its
        // previous content.
        if (!CheckIfValidValues(shopItem)) return;

        this.shopItem = shopItem;

        rewards = new List<Reward>();
        offerImage.sprite = ResLoad.GetImage(shopItem.itemImages[0]);

        headerText.text = LocManager.GetText(shopItem.itemName.ToString());

        // Only the first reward goes into the list; validation above guarantees at least one
        // value, so this branch always runs once setup gets here.
        if (GetRewards(shopItem).Length > 0)
        {
            Reward rewardStruct = GetRewards(shopItem)[0];

            Reward reward = new Reward(rewardStruct.itemImage, rewardStruct.itemName, rewardStruct.itemValue);
            rewards.Add(reward);
        }
        setOfferDescription();
        rewardLayout.gameObject.SetActive(false);

        // Each listed text gets the fallback material's main texture on the material it renders
        // with; without a fallback material the texts are left as they are.
        if (FontFallBackMat != null)
        {
            foreach (var item in textsToUseFallbackFontMat)
            {
                item.materialForRendering.SetTexture(ShaderUtilities.ID_MainTex, FontFallBackMat.GetTexture(ShaderUtilities.ID_MainTex));
            }
        }
    }

    // The item's rewards: its values with the image and name of the same index.
    static Reward[] GetRewards(GeneralConfigsAsset.ShopItem shopItem)
    {
        // The result's length comes from itemValues alone, and images or names missing at an index
        // fall back to the enum default. For example, three values with one image give entries 1
        // and 2 the default image.
        Reward[] rewards = new Reward[shopItem.itemValues.Length];
        for (int i = 0; i < rewards.Length; i++)
        {
            rewards[i] = new Reward(i < shopItem.itemImages.Length ? shopItem.itemImages[i] : default(ResLoad.Images),
                i < shopItem.itemNames.Length ? shopItem.itemNames[i] : default(Loc.ID), shopItem.itemValues[i]);
        }
        return rewards;
    }

    bool CheckIfValidValues(GeneralConfigsAsset.ShopItem shopItem)
    {
        if (shopItem.itemValues == null || shopItem.itemValues.Length == 0)
        {
            Debug.LogError("SHOP: rewards list is invalid for: " + shopItem.itemName);
            return false;
        }

        return true;
    }

    Color GetRewardBGColor(GLOBALTYPE rewardType)
    {
        return default(Color);
    }

    string GetRewardText(GLOBALTYPE rewardType, int rewardAmount)
    {
        return "";
    }

    /// <summary>
    /// All three description texts are hidden first, so in the end only one layout is visible: the
    /// combined text, or the two-part pair.
    /// </summary>
    void setOfferDescription()
    {
        offerDescription.gameObject.SetActive(false);
        offerDescriptionFirstPart.gameObject.SetActive(false);
        offerDescriptionSecondPart.gameObject.SetActive(false);

        Reward rewardCoin = new Reward();
        Reward rewardChip = new Reward();
        Reward rewardTrophy = new Reward();
        Reward rewardSpecialTrophy = new Reward();

        // Rewards are sorted into four slots by name key; a later reward with the same key
        // replaces an earlier one, and any other key is ignored.
        foreach (var item in GetRewards(shopItem))
        {
            switch (item.itemName)
            {
                case Loc.ID.coin:
                    rewardCoin = item;
                    break;
                case Loc.ID.chip:
                    rewardChip = item;
                    break;
                case Loc.ID.trophyRace_trophy:
                    rewardTrophy = item;
                    break;
                case Loc.ID.trophyRace_trophyCaptain:
                    rewardSpecialTrophy = item;
                    break;
                default:
                    break;
            }
        }
        // When any slot has a nonzero amount, a summary line is built in the fixed order chip,
        // coin, trophy, captain trophy, joined by " + ", followed by a newline and the localized
        // offer description. For example, chip 5 and coin 100 give "5 <chip> + 100 <coin>" as the
        // first line.
        if (rewardChip.itemValue.Amount != 0 || rewardCoin.itemValue.Amount != 0 || rewardTrophy.itemValue.Amount != 0 || rewardSpecialTrophy.itemValue.Amount != 0)
        {
            string firstPart = string.Empty;

            if (rewardChip.itemValue.Amount != 0)
            {
                firstPart += $"{rewardChip.itemValue.Amount} {LocManager.GetText(rewardChip.itemName.ToString())}";
            }
            if (rewardCoin.itemValue.Amount != 0)
            {
                if (firstPart != string.Empty) firstPart += $" + ";
                firstPart += $"{rewardCoin.itemValue.Amount} {LocManager.GetText(rewardCoin.itemName.ToString())}";
            }
            if (rewardTrophy.itemValue.Amount != 0)
            {
                if (firstPart != string.Empty) firstPart += $" + ";
                firstPart += $"{rewardTrophy.itemValue.Amount} {LocManager.GetText(rewardTrophy.itemName.ToString())}";
            }
            if (rewardSpecialTrophy.itemValue.Amount != 0)
            {
                if (firstPart != string.Empty) firstPart += $" + ";
                firstPart += $"{rewardSpecialTrophy.itemValue.Amount} {LocManager.GetText(rewardSpecialTrophy.itemName.ToString())}";
            }

            firstPart += "\n";
            offerDescription.text = firstPart;
            offerDescription.text += LocManager.GetText(shopItem.offerDescription.ToString());
            offerDescription.gameObject.SetActive(true);
        }
        else
        {
            // With nothing to summarize, only the description is written, into the second-part
            // text; the first part is shown with whatever text it already holds.
            offerDescriptionSecondPart.text = LocManager.GetText(shopItem.offerDescription.ToString());
            offerDescriptionFirstPart.gameObject.SetActive(true);
            offerDescriptionSecondPart.gameObject.SetActive(true);
        }

    }


}

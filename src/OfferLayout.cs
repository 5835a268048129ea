using System.Collections.Generic;
using Prirarix.Base;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Fills one offer card from a ShopItem: image, name, a one-line reward summary plus description,
/// and the fallback font texture.
/// </summary>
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
        // Items with no rewards are rejected before any field is touched, so the card keeps
        // whatever it showed before.
        if (!CheckIfValidValues(shopItem)) return;

        this.shopItem = shopItem;

        rewards = new List<Reward>();
        offerImage.sprite = ResLoad.GetImage(shopItem.image);

        headerText.text = Loc.GetText(shopItem.itemName);

        // Only the first reward is recorded. The check above guarantees there is one.
        if (shopItem.rewards.Length > 0)
        {
            Structs.Reward rewardStruct = shopItem.rewards[0];

            Reward reward = new Reward(rewardStruct.Image, rewardStruct.Id, rewardStruct.Value);
            rewards.Add(reward);
        }
        setOfferDescription();
        rewardLayout.gameObject.SetActive(false);

        // Copies the fallback material's main texture onto each listed text's rendering material.
        // This is skipped when no fallback material is assigned.
        if (FontFallBackMat != null)
        {
            foreach (var item in textsToUseFallbackFontMat)
            {
                item.materialForRendering.SetTexture(ShaderUtilities.ID_MainTex, FontFallBackMat.GetTexture(ShaderUtilities.ID_MainTex));
            }
        }
    }

    bool CheckIfValidValues(GeneralConfigsAsset.ShopItem shopItem)
    {
        if (shopItem.rewards == null || shopItem.rewards.Length == 0)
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
    /// Reads this.shopItem, so it must run after SetupLayout stores the item.
    /// </summary>
    void setOfferDescription()
    {
        offerDescription.gameObject.SetActive(false);
        offerDescriptionFirstPart.gameObject.SetActive(false);
        offerDescriptionSecondPart.gameObject.SetActive(false);

        // Default structs mean "not offered". A value of 0 counts as absent, and if a kind appears
        // twice, the last one wins.
        Structs.Reward rewardCoin = new Structs.Reward();
        Structs.Reward rewardChip = new Structs.Reward();
        Structs.Reward rewardTrophy = new Structs.Reward();
        Structs.Reward rewardSpecialTrophy = new Structs.Reward();

        foreach (var item in shopItem.rewards)
        {
            switch (item.Id)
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
        // The summary order is fixed: chips, coins, trophies, captain trophies, joined by " + ".
        // For example, 500 chips and 2 trophies become "500 <chip name> + 2 <trophy name>", then a
        // newline, then the description.
        if (rewardChip.Value.ToInt != 0 || rewardCoin.Value.ToInt != 0 || rewardTrophy.Value.ToInt != 0 || rewardSpecialTrophy.Value.ToInt != 0)
        {
            string firstPart = string.Empty;

            if (rewardChip.Value.ToInt != 0)
            {
                firstPart += $"{rewardChip.Value.ToInt} {FontAssets.I.Loc.GetText(rewardChip.Id)}";
            }
            if (rewardCoin.Value.ToInt != 0)
            {
                if (firstPart != string.Empty) firstPart += $" + ";
                firstPart += $"{rewardCoin.Value.ToInt} {FontAssets.I.Loc.GetText(rewardCoin.Id)}";
            }
            if (rewardTrophy.Value.ToInt != 0)
            {
                if (firstPart != string.Empty) firstPart += $" + ";
                firstPart += $"{rewardTrophy.Value.ToInt} {FontAssets.I.Loc.GetText(rewardTrophy.Id)}";
            }
            if (rewardSpecialTrophy.Value.ToInt != 0)
            {
                if (firstPart != string.Empty) firstPart += $" + ";
                firstPart += $"{rewardSpecialTrophy.Value.ToInt} {FontAssets.I.Loc.GetText(rewardSpecialTrophy.Id)}";
            }

            firstPart += "\n";
            offerDescription.text += firstPart;
            offerDescription.text += FontAssets.I.Loc.GetText(shopItem.description);
            offerDescription.gameObject.SetActive(true);
        }
        else
        {
            offerDescriptionSecondPart.text = FontAssets.I.Loc.GetText(shopItem.description);
            offerDescriptionFirstPart.gameObject.SetActive(true);
            offerDescriptionSecondPart.gameObject.SetActive(true);
        }

    }


}

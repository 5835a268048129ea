/*
 * Holds chest and currency configuration as a Unity asset and turns it into concrete reward lists.
 * A chest's rewards are built in three stages. First, its predefined values are copied as is.
 * Second, each guaranteed tier entry yields one currency from that tier. Third, a random number of
 * weighted draws choose tier entries whose slots are filled with currency indices. Both reward
 * builders resolve tiers against CurrencyTiers, and the two tier helpers consult
 * ResourcesManager.Instance so that a currency whose maximum is reached is skipped or replaced.
 * The asset also looks up per-country revenue estimates by platform, falling back to values taken
 * from Settings.
 */
using Prirarix.Base;
using System.Collections.Generic;
using System;
using UnityEngine;

#region Serialized Data

[Serializable]
public class CurrenciesAsset : ScriptableObject
{
    /// <summary>
    /// Tier_1 through Tier_3 take the values 1 to 3, and COUNT comes after the last tier, so its
    /// value is 4.
    /// </summary>
    public enum Tier
    {
        None = 0,

        Tier_1,
        Tier_2,
        Tier_3,

        COUNT
    }


    /// <summary>
    /// One currency a tier can yield, with its possible amounts. The last entry of CurrencyAmounts
    /// has a special role: its Propability sets the roll range in both tier helpers, and its Amount
    /// is what guaranteed rewards pay out.
    /// </summary>
    [Serializable]
    public struct Currency
    {
        public GLOBALTYPE CurrencyType;
        public CurrencyAmount[] CurrencyAmounts;
    }

    /// <summary>
    /// In the random path an amount is picked uniformly from the array, so an entry's Propability
    /// carries no weight there; only the last entry's Propability is read anywhere.
    /// </summary>
    [Serializable]
    public struct CurrencyAmount
    {
        public int Propability;
        public int Amount;
    }

    [Serializable]
    public struct CurrencyTier
    {
        public Tier Tier;
        public Currency[] Currencies;
    }

    /// <summary>
    /// Chests are matched by ChestType; when several share a type, every lookup in this class uses
    /// the first one in the array.
    /// </summary>
    [Serializable]
    public struct Chest
    {
        public GLOBALTYPE ChestType;

        public ResLoad.Images ClosedImage;
        public ResLoad.Images OpenImage;
        public bool OpensInstantly;

        /// <summary>
        /// Copied into the result unchanged and placed ahead of all rolled rewards.
        /// </summary>
        public Structs.Value[] ChestPredefinedRewards;
        public ChestGuaranteedReward[] ChestGuaranteedRewards;
        public ChestRandomReward ChestRandomRewards;
    }

    [Serializable]
    public struct ChestGuaranteedReward
    {
        public Tier CurrencyTier;
        public int Count;
    }

    /// <summary>
    /// RandomMinCount is inclusive and RandomMaxCount exclusive, because the draw count comes from
    /// the integer overload of UnityEngine.Random.Range; with 1 and 3 a chest gets one or two
    /// draws.
    /// </summary>
    [Serializable]
    public struct ChestRandomReward
    {
        public int RandomMinCount;
        public int RandomMaxCount;
        public RandomReward[] RandomRewards;
    }

    /// <summary>
    /// Propability is both this entry's weight in each draw and the number of reward slots the
    /// entry owns when drawn.
    /// </summary>
    [Serializable]
    public struct RandomReward
    {
        public Tier CurrencyTier;
        public int Propability;
    }
    
    /// <summary>
    /// c1 and c2 are compared with the first two characters of the country string passed to
    /// FindRevenueInfo; sub and ad carry the two estimates returned for that country.
    /// </summary>
    [Serializable]
    public struct CountryRevenueInfo
    {
        public char c1;
        public char c2;
        public float sub;
        public float ad;

        public CountryRevenueInfo(char c1, char c2, float sub, float ad)
        {
            this.c1 = c1;
            this.c2 = c2;
            this.sub = sub;
            this.ad = ad;
        }
    }

    /// <summary>
    /// One per random reward entry, holding one slot per unit of weight; -1 marks a slot that
    /// yields no reward.
    /// </summary>
    private struct RandomizedTierResources
    {
        public Tier Tier;
        public int[] TierResourceCounts;
    }
    #endregion Serialized Data

    public CurrencyTier[] CurrencyTiers;
    public Chest[] Chests;

    public CountryRevenueInfo[] androidRevenueInfos;
    public CountryRevenueInfo[] iosRevenueInfos;

    /// <summary>
    /// Linear scan for the first chest of the type; returns ResLoad.Images.None when none matches.
    /// </summary>
    public ResLoad.Images GetChestClosedImageEnum(GLOBALTYPE chestType)
    {
        for (int i = 0; i < Chests.Length; ++i)
        {
            Chest chest = Chests[i];

            if (chest.ChestType != chestType)
                continue;

            return chest.ClosedImage;
        }

        return ResLoad.Images.None;
    }

    /// <summary>
    /// Same scan as above, resolving the sprite through ResLoad.GetImage; an unknown type gives
    /// null, as in the open-image lookup below.
    /// </summary>
    public Sprite GetChestClosedImage(GLOBALTYPE chestType)
    {
        for (int i = 0; i < Chests.Length; ++i)
        {
            Chest chest = Chests[i];

            if (chest.ChestType != chestType)
                continue;

            return ResLoad.GetImage(chest.ClosedImage);
        }

        return null;
    }

    public Sprite GetChestOpenImage(GLOBALTYPE chestType)
    {
        for (int i = 0; i < Chests.Length; ++i)
        {
            Chest chest = Chests[i];

            if (chest.ChestType != chestType)
                continue;

            return ResLoad.GetImage(chest.OpenImage);
        }

        return null;
    }

    /// <summary>
    /// Returns null when no chest matches. Array positions never filled stay at the default
    /// Structs.Value, so the array length is an upper bound rather than the number of rewards.
    /// </summary>
    public Structs.Value[] CreateChestRewards(GLOBALTYPE chestType)
    {
        for (int chestIndex = 0; chestIndex < Chests.Length; ++chestIndex)
        {
            Chest chest = Chests[chestIndex];

            if (chest.ChestType != chestType)
                continue;

            // Room for predefined, guaranteed, and the larger of the max draw count and total
            // weight, which covers every random slot; e.g. 2 predefined, 1 guaranteed, max 3,
            // weights 4 and 2 gives 2 + 1 + 6 = 9.
            Structs.Value[] rewards = new Structs.Value[chest.ChestPredefinedRewards.Length
                                                      + chest.ChestGuaranteedRewards.Length
                                                      + Math.Max(chest.ChestRandomRewards.RandomMaxCount, SumRandomPropability(chest.ChestRandomRewards))];
            int rewardsCount = 0;


            for (int i = 0; i < chest.ChestPredefinedRewards.Length; ++i)
            {
                rewards[rewardsCount] = chest.ChestPredefinedRewards[i];
                ++rewardsCount;
            }

            for (int i = 0; i < chest.ChestGuaranteedRewards.Length; ++i)
            {
                rewards[rewardsCount] = RandomizeResourcesFromTier(chest.ChestGuaranteedRewards[i].CurrencyTier);
                ++rewardsCount;
            }

            int randomCount = UnityEngine.Random.Range(chest.ChestRandomRewards.RandomMinCount, chest.ChestRandomRewards.RandomMaxCount);

            RandomizedTierResources[] randomizedTierRewards = new RandomizedTierResources[chest.ChestRandomRewards.RandomRewards.Length];

            for (int i = 0; i < randomizedTierRewards.Length; ++i)
            {
                RandomizedTierResources randomizedTierResources = new RandomizedTierResources();
                randomizedTierResources.Tier = chest.ChestRandomRewards.RandomRewards[i].CurrencyTier;
                randomizedTierResources.TierResourceCounts = new int[chest.ChestRandomRewards.RandomRewards[i].Propability];
                // Slots start at -1 so that entries never drawn, and slots where the index helper
                // declined, add nothing in the final pass.
                Array.Fill(randomizedTierResources.TierResourceCounts, -1);
                randomizedTierRewards[i] = randomizedTierResources;
            }

            int propabilityTotal = 0;
            for (int i = 0; i < chest.ChestRandomRewards.RandomRewards.Length; ++i)
            {
                propabilityTotal += chest.ChestRandomRewards.RandomRewards[i].Propability;
            }

            while (randomCount > 0)
            {
                // Weighted pick by walking the weights: with weights 3 and 1 (total 4), seeds 0 to
                // 2 land on the first entry, while seed 3 is reduced to 0 and lands on the second.
                int seed = UnityEngine.Random.Range(0, propabilityTotal);

                for (int i = 0; i < chest.ChestRandomRewards.RandomRewards.Length; ++i)
                {
                    if (chest.ChestRandomRewards.RandomRewards[i].Propability <= seed)
                    {
                        seed -= chest.ChestRandomRewards.RandomRewards[i].Propability;
                        continue;
                    }

                    // Every slot of the drawn entry is rerolled, so a second draw of the same
                    // entry replaces its earlier indices instead of adding to them.
                    for (int c = 0; c < chest.ChestRandomRewards.RandomRewards[i].Propability; ++c)
                    {
                        randomizedTierRewards[i].TierResourceCounts[c] = RandomizeTierResourceIndex(chest.ChestRandomRewards.RandomRewards[i].CurrencyTier);
                    }
                    break;
                }

                --randomCount;
            }

            // Turns each filled slot into a reward. The first CurrencyTiers match for the tier
            // supplies the currency at the stored index, paired with an amount picked uniformly
            // from that currency's CurrencyAmounts.
            for (int iTier = 0; iTier < randomizedTierRewards.Length; iTier++)
            {
                for (int iCount = 0; iCount < randomizedTierRewards[iTier].TierResourceCounts.Length; iCount++)
                {
                    Tier currencyTier = randomizedTierRewards[iTier].Tier;

                    for (int iCurrency = 0; iCurrency < CurrencyTiers.Length; ++iCurrency)
                    {
                        CurrencyTier currencyTierData = CurrencyTiers[iCurrency];

                        if (currencyTierData.Tier != currencyTier)
                            continue;

                        // Tested inside the tier search, so a -1 slot finds nothing to add and the
                        // search runs on to its end.
                        if(randomizedTierRewards[iTier].TierResourceCounts[iCount] == -1)
                        {
                            continue;
                        }

                        rewards[rewardsCount] = new Structs.Value(currencyTierData.Currencies[randomizedTierRewards[iTier].TierResourceCounts[iCount]].CurrencyType,
                                                                  currencyTierData.Currencies[randomizedTierRewards[iTier].TierResourceCounts[iCount]].CurrencyAmounts[UnityEngine.Random.Range(0, currencyTierData.Currencies[randomizedTierRewards[iTier].TierResourceCounts[iCount]].CurrencyAmounts.Length)].Amount);
                        ++rewardsCount;

                        break;
                    }
                }
            }

            return rewards;
        }

        return null;
    }

    /// <summary>
    /// Runs the same three stages as CreateChestRewards but appends to the caller's list and
    /// returns that same list. When no chest matches it returns null and leaves the list untouched.
    /// </summary>
    public List<Structs.Value> CreateChestRewardsToList(GLOBALTYPE chestType, List<Structs.Value> rewardsToAdd)
    {
        for (int chestIndex = 0; chestIndex < Chests.Length; ++chestIndex)
        {
            Chest chest = Chests[chestIndex];

            if (chest.ChestType != chestType)
                continue;

            for (int i = 0; i < chest.ChestPredefinedRewards.Length; ++i)
            {
                rewardsToAdd.Add(chest.ChestPredefinedRewards[i]);
            }

            for (int i = 0; i < chest.ChestGuaranteedRewards.Length; ++i)
            {
                rewardsToAdd.Add(RandomizeResourcesFromTier(chest.ChestGuaranteedRewards[i].CurrencyTier));
            }

            int randomCount = UnityEngine.Random.Range(chest.ChestRandomRewards.RandomMinCount, chest.ChestRandomRewards.RandomMaxCount);

            RandomizedTierResources[] randomizedTierRewards = new RandomizedTierResources[chest.ChestRandomRewards.RandomRewards.Length];

            for (int i = 0; i < randomizedTierRewards.Length; ++i)
            {
                RandomizedTierResources randomizedTierResources = new RandomizedTierResources();
                randomizedTierResources.Tier = chest.ChestRandomRewards.RandomRewards[i].CurrencyTier;
                randomizedTierResources.TierResourceCounts = new int[chest.ChestRandomRewards.RandomRewards[i].Propability];
                Array.Fill(randomizedTierResources.TierResourceCounts, -1);
                randomizedTierRewards[i] = randomizedTierResources;
            }

            int propabilityTotal = 0;
            for (int i = 0; i < chest.ChestRandomRewards.RandomRewards.Length; ++i)
            {
                propabilityTotal += chest.ChestRandomRewards.RandomRewards[i].Propability;
            }

            while (randomCount > 0)
            {
                int seed = UnityEngine.Random.Range(0, propabilityTotal);

                for (int i = 0; i < chest.ChestRandomRewards.RandomRewards.Length; ++i)
                {
                    if (chest.ChestRandomRewards.RandomRewards[i].Propability <= seed)
                    {
                        seed -= chest.ChestRandomRewards.RandomRewards[i].Propability;
                        continue;
                    }

                    for (int c = 0; c < chest.ChestRandomRewards.RandomRewards[i].Propability; ++c)
                    {
                        randomizedTierRewards[i].TierResourceCounts[c] = RandomizeTierResourceIndex(chest.ChestRandomRewards.RandomRewards[i].CurrencyTier);
                    }
                    break;
                }

                --randomCount;
            }

            for (int iTier = 0; iTier < randomizedTierRewards.Length; iTier++)
            {
                for (int iCount = 0; iCount < randomizedTierRewards[iTier].TierResourceCounts.Length; iCount++)
                {
                    Tier currencyTier = randomizedTierRewards[iTier].Tier;

                    for (int iCurrency = 0; iCurrency < CurrencyTiers.Length; ++iCurrency)
                    {
                        CurrencyTier currencyTierData = CurrencyTiers[iCurrency];

                        if (currencyTierData.Tier != currencyTier)
                            continue;

                        if (randomizedTierRewards[iTier].TierResourceCounts[iCount] == -1)
                        {
                            continue;
                        }

                        Structs.Value candidateReward = new Structs.Value(currencyTierData.Currencies[randomizedTierRewards[iTier].TierResourceCounts[iCount]].CurrencyType,
                                                                currencyTierData.Currencies[randomizedTierRewards[iTier].TierResourceCounts[iCount]].CurrencyAmounts[UnityEngine.Random.Range(0, currencyTierData.Currencies[randomizedTierRewards[iTier].TierResourceCounts[iCount]].CurrencyAmounts.Length)].Amount);
                        rewardsToAdd.Add(candidateReward);
                        break;
                    }
                }
            }


            return rewardsToAdd;
        }

        return null;
    }

    /// <summary>
    /// Walks the tier's currencies in order and takes the first whose roll passes. The roll is an
    /// integer in [1, last Propability) and passes when above half of that value; with a last
    /// Propability of 10, rolls 6 to 9 pass, four of nine values. Returns -1 when the tier is
    /// absent, no currency passes, or the chosen currency is at its maximum; no later currency is
    /// tried after a maxed one.
    /// </summary>
    private int RandomizeTierResourceIndex(Tier tier)
    {
        for (int i = 0; i < CurrencyTiers.Length; ++i)
        {
            CurrencyTier currencyTier = CurrencyTiers[i];

            if (currencyTier.Tier != tier)
                continue;

            for (int iCount = 0; iCount < CurrencyTiers[i].Currencies.Length; iCount++)
            {
                int randomNumber = UnityEngine.Random.Range(1, currencyTier.Currencies[iCount].CurrencyAmounts[^1].Propability);

                if (randomNumber > currencyTier.Currencies[iCount].CurrencyAmounts[^1].Propability * 0.5f)
                {
                    if (ResourcesManager.Instance.IsMaxResourceReached(currencyTier.Currencies[iCount].CurrencyType))
                    {
                        return -1;
                    }
                    else
                    {
                        return iCount;
                    }

                }
            }
        }

        return -1;
    }

    /// <summary>
    /// Uses the same roll as RandomizeTierResourceIndex but returns a Value carrying the Amount of
    /// the currency's last CurrencyAmounts entry. When the passing currency is at its maximum, the
    /// next currency in the tier is returned without its own roll or maximum check. Past the end of
    /// the tier, or when nothing passes, a default Value is returned.
    /// </summary>
    private Structs.Value RandomizeResourcesFromTier(Tier tier)
    {
        for (int i = 0; i < CurrencyTiers.Length; ++i)
        {
            CurrencyTier currencyTier = CurrencyTiers[i];

            if (currencyTier.Tier != tier)
                continue;

            for (int iCount = 0; iCount < CurrencyTiers[i].Currencies.Length; iCount++)
            {
                int randomNumber = UnityEngine.Random.Range(1, currencyTier.Currencies[iCount].CurrencyAmounts[^1].Propability);
                Debug.Log("<color=green>RandomNumber updagawg: </color> " + randomNumber + " iCount " + iCount);
                if (randomNumber > currencyTier.Currencies[iCount].CurrencyAmounts[^1].Propability* 0.5f)
                {
                    if(ResourcesManager.Instance.IsMaxResourceReached(currencyTier.Currencies[iCount].CurrencyType))
                    {
                        if (iCount + 1 >= currencyTier.Currencies.Length)
                            return new Structs.Value();
                        return new Structs.Value(currencyTier.Currencies[iCount+1].CurrencyType, currencyTier.Currencies[iCount+1].CurrencyAmounts[^1].Amount) ;
                    }
                    else 
                    {
                        return new Structs.Value(currencyTier.Currencies[iCount].CurrencyType, currencyTier.Currencies[iCount].CurrencyAmounts[^1].Amount); 
                    }

                }
            }

        }

        return new Structs.Value();
    }

    /// <summary>
    /// Total weight of all random entries; CreateChestRewards uses it only to size its result
    /// array.
    /// </summary>
    private static int SumRandomPropability(ChestRandomReward randomRewards)
    {
        int total = 0;
        for (int i = 0; i < randomRewards.RandomRewards.Length; ++i)
            total += randomRewards.RandomRewards[i].Propability;
        return total;
    }

    /// <summary>
    /// Only these two GLOBALTYPE values count; any other value returns false whatever the Chests
    /// array contains.
    /// </summary>
    public bool IsChest(GLOBALTYPE type)
    {
        return type == GLOBALTYPE.Chest_Better || type == GLOBALTYPE.Chest_Best;
    }

    /// <summary>
    /// Picks the table and fallback by platform. Non-mobile builds search the Android table with a
    /// 'D','E' default built from standalone Settings values, Android uses its own table and
    /// default, and other mobile platforms use the iOS ones. country needs at least two characters
    /// because both are indexed, and the first matching entry wins.
    /// </summary>
    public CountryRevenueInfo FindRevenueInfo(string country)
    {
        CountryRevenueInfo[] infos;
        CountryRevenueInfo defaultInfo;

        if (!Application.isMobilePlatform)
        {
            infos = androidRevenueInfos;
            defaultInfo = new CountryRevenueInfo('D', 'E', Settings.MonetizationRevenueEstimateStanadlone_subs, Settings.MonetizationRevenueEstimateStanadlone_ad);
        }
        else if(Application.platform == RuntimePlatform.Android)
        {
            infos = androidRevenueInfos;
            defaultInfo = Settings.RevenueEstimateAndroid;
        }
        else
        {
            infos = iosRevenueInfos;
            defaultInfo = Settings.RevenueEstimateIos;
        }

        foreach(CountryRevenueInfo info in infos)
        {
            if(info.c1 == country[0] && info.c2 == country[1])
            {
                return info;
            }
        }

        return defaultInfo;
    }
}

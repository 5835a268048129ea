/*
 * A ScriptableObject that holds a serialized list of accessory definitions, edited as asset data.
 * Each Accessory bundles one type with its display name and image, its unlock data (save value,
 * unlock type, price), its mechanic and appearance flags, and a save value and hour count for the
 * pool. FindAccessory looks entries up by type, scanning the Accessories array in order.
 */
using Prirarix.UserDataHandling;
using static ResLoad;
using System;
using UnityEngine;

[Serializable]
public class AccessoriesAsset : ScriptableObject
{
    [Serializable]
    public struct Accessory
    {
        /// <summary>
        /// AccessoryType is the key FindAccessory matches on; if two entries share a type, only the
        /// earlier one is ever returned.
        /// </summary>
        public Enums.AccessoryType AccessoryType;

        public string AccessoryName;
        public Images AccesoryImage;
        public IntValueFlag UnlockSaveValue;
        public Enums.UnlockType UnlockType;
        public int UnlockPrice;

        public Enums.AccessoryMechanicFlags AccessoryMechanics;
        public Enums.AccessoryAppearanceFlags AppearanceFlags;

        public IntValues IntoPoolTimerSaveValue;
        public int HoursToGoIntoPool;
    }

    /// <summary>
    /// The entry of that type; a default entry when the asset has none.
    /// </summary>
    public Accessory FindAccessory(Enums.AccessoryType accessoryType)
    {
        // A linear scan in array order, so each lookup costs up to one comparison per entry.
        for (int i = 0; i < Accessories.Length; i++)
        {
            if (Accessories[i].AccessoryType == accessoryType)
                return Accessories[i];
        }
        return default(Accessory);
    }

    public IntValueFlag GetAccessoryUnlockSaveValue(Enums.AccessoryType accessoryType)
    {
        return default(IntValueFlag);
    }

    public Enums.UnlockType GetAccessoryUnlockType(Enums.AccessoryType accessoryType)
    {
        return default(Enums.UnlockType);
    }

    public string GetAccessoryName(Enums.AccessoryType accessoryType)
    {
        return null;
    }

    public int GetAccessoryUnlockPrice(Enums.AccessoryType accessoryType)
    {
        return default(int);
    }

    public Sprite GetAccessoryImage(Enums.AccessoryType accessoryType)
    {
        return null;
    }

    public bool HasAccessoryThisMechanic(Enums.AccessoryType accessoryType, Enums.AccessoryMechanicFlags mechanic)
    {
        return default(bool);
    }

    public bool HasAppearanceFlag(Enums.AccessoryType accessoryType, Enums.AccessoryAppearanceFlags appearanceFlag)
    {
        return default(bool);
    }

    /// <summary>
    /// Read directly on every FindAccessory call.
    /// </summary>
    public Accessory[] Accessories;
}

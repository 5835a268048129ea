/*
 * Keeps a table of lane object settings and maps a LaneObjectType to its asset type or power-up
 * status by scanning the infos array in order. Both lookups use only the first entry with the
 * given type, so later duplicates never take effect.
 */
using System;
using UnityEngine;
using Enums;

public class LaneObjectInfoAsset : ScriptableObject
{
    //####################################################################
    public LaneObjectInfo[] infos;


    //********************************************************************
    [Serializable]
    public struct LaneObjectInfo
    {
        public LaneObjectType LaneObjectType;
        public LaneObjectAssetType LaneObjectAssetType;
        public bool PowerUp;
    }



    //********************************************************************
    public LaneObjectAssetType GetLaneObjectAssetType(LaneObjectType laneObjectType)
    {
        // The first matching entry wins; a type with no entry gives LaneObjectAssetType.None.
        foreach (var item in infos)
        {
            if (item.LaneObjectType == laneObjectType)
            {
                return item.LaneObjectAssetType;
            }
        }
        return LaneObjectAssetType.None;
    }

    //********************************************************************
    public bool IsLaneObjectPowerUp(LaneObjectType laneObjectType)
    {
        // Like GetLaneObjectAssetType, only the first entry with this type decides the result.
        foreach (var item in infos)
        {
            if (item.LaneObjectType == laneObjectType)
            {
                return item.PowerUp;
            }
        }
        // A type with no entry, or an empty table, is treated as not a power-up.
        return false;
    }
}

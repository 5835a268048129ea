/*
 * Holds a table of per-global-type entries and answers lookups against it by scanning infos in
 * order. getLocalizationID and getGlobalTypeGroup return the field of the first entry whose
 * myGlobalType matches and fall back to the type's default when none does. checkFlag instead keeps
 * scanning past matching entries that lack the bits.
 */
using System;
using UnityEngine;
using Prirarix.Base;
using static ResLoad;

public class GlobalTypeInfoAsset : ScriptableObject
{
    //####################################################################
    public GlobalTypeInfo[] infos;


    //********************************************************************
    [Serializable]
    public struct GlobalTypeInfo
    {
        public GLOBALTYPE myGlobalType;
        public Loc.ID myLocalizationID;
        public Images image;
        public ulong flags;
        public GlobalTypeGroup globalTypeGroup;
    }



    //********************************************************************
    public Loc.ID getLocalizationID(GLOBALTYPE globalType)
    {
        foreach (var item in infos)
        {
            if (item.myGlobalType == globalType)
            {
                return item.myLocalizationID;
            }
        }
        // No matching entry, or an empty array, gives default(Loc.ID), not an error.
        return default(Loc.ID);
    }


    //********************************************************************
    public bool checkFlag(GLOBALTYPE globalType, GLOBALTYPE_FLAG flag)
    {
        foreach (var item in infos)
        {
            if (item.myGlobalType == globalType)
            {
                // The stored ulong is cast to the flag enum and every requested bit must be set:
                // asking for two bits when the entry has only one gives false. A zero flag passes
                // for any matching entry.
                if (((GLOBALTYPE_FLAG)item.flags & flag) == flag)
                {
                    return true;
                }
            }
        }
        // Reached when no matching entry has all the requested bits, or the type has no entry.
        return false;
    }

    //********************************************************************
    public GlobalTypeGroup getGlobalTypeGroup(GLOBALTYPE globalType)
    {
        foreach (var item in infos)
        {
            if (item.myGlobalType == globalType)
            {
                return item.globalTypeGroup;
            }
        }
        return default(GlobalTypeGroup);
    }
}

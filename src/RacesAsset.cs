/*
 * Describes races grouped by site. Each race carries the save values for its unlock state, best
 * time and best placement, along with a preview image, a guide to show first and the blocks it is
 * built from. The three NonSerialized counters are not stored with the asset and start at zero
 * after loading.
 */
using System;
using UnityEngine;
using Enums;
using static ResLoad;
using Prirarix.UserDataHandling;

[Serializable]
public class RacesAsset : SerializedScriptableObject
{
    //####################################################################
    public Location[] Locations;

    //********************************************************************
    [Serializable]
    public struct Location
    {
        public Site site;
        public Race[] races;
    }

    //********************************************************************
    [Serializable]
    public struct Race
    {
        public bool Used;
        public Prirarix.UserDataHandling.IntValueFlag UnlockSaveValue;
        public IntValues BestTimeSaveValue;
        public IntValues BestPlacementSaveValue;
        public Images PreviewImage;
        public string RaceName;
        public GUIDE guideBefore;

        public BlockIdentifier[] blocks;

        /// <summary>
        /// Because of NonSerialized, this value is never written into the asset and must be filled
        /// in at runtime.
        /// </summary>
        [NonSerialized]
        public int nonSeedDataGhostCount;

        [NonSerialized]
        public int nonSeedDataGhostUniqueSpotsCount;

        [NonSerialized]
        public long largestTimestamp;
    }


    public BlockIdentifier[] GetRaceBlocks(int locationIndex, int raceIndex)
    {
        return null;
    }
}

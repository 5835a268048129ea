/*
 * Defines two loader types, each holding an array of Transform prefabs, a parallel array of
 * AsyncLoad requests and a table of AsyncLoad entries. MultiPrefabLoader keys its table with
 * Int16SmallDictionary and addresses terrain and lane parts by short index and asset index.
 * MultiPrefabLoaderInt32 keys its table by string and addresses lane objects by an int index, a
 * shared-asset flag, an asset index and an asset name.
 */
using System.Collections.Generic;
using UnityEngine;
using static JobQueue;
using Prirarix.Collections;

namespace JobQueueJobs
{
    public class MultiPrefabLoader
    {
		public Transform[] prefabs;
        public AsyncLoad[] resourceRequests;
        public Int16SmallDictionary<AsyncLoad> ongoingLoads;

		public void LoadProp(int index, Enums.Site site, Enums.PropType objectType)
		{

        }

        public void LoadTerrain(short index,short assetIndex,Enums.Site site)
        {

        }

        /// <summary>
        /// Takes the same arguments as LoadTerrain, so both calls address an asset by the same
        /// index, asset index and site.
        /// </summary>
        public Transform LoadDoneTerrain(short index, short assetIndex, Enums.Site site)
        {
            return null;
        }

        public void LoadLanePart(short index, short assetIndex, Enums.Site site)
        {

        }

        public Transform LoadDoneLanePart(short index, short assetIndex, Enums.Site site)
        {

            return null;
        }

    }
    public class MultiPrefabLoaderInt32
    {
        public Transform[] prefabs;
        public AsyncLoad[] resourceRequests;
        /// <summary>
        /// Keyed by string, unlike the Int16-keyed table in MultiPrefabLoader.
        /// </summary>
        public Dictionary<string,AsyncLoad> ongoingLoads;

        public void LoadLaneObject(int index, Enums.Site site, Enums.LaneObjectType objectType,bool usesSharedAsset, int assetIndex, string assetName)
        {
  
        }
        /// <summary>
        /// Mirrors the parameter list of LoadLaneObject exactly, so both calls address the same
        /// load.
        /// </summary>
        public Transform LoadDoneLaneObject(int index, Enums.Site site, Enums.LaneObjectType objectType, bool usesSharedAsset,int assetIndex,string assetName)
        {
            return null;
        }
    }
}

using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class SiteTemplate : ScriptableObject
{
    public Enums.Site site;
    public BlockInfo LevelBlockInfo;
    /// <summary>
    /// Runtime-only companion to LevelBlockInfo. NonSerialized keeps it out of the asset, so it is
    /// unset after every load until code assigns it.
    /// </summary>
    [NonSerialized]
    public BlockInfo LevelBlockInfoOriginal;
    public Vector3 BlockOffsetAfterJunction;
    public float JunctionRotatorXOffset;
    public float JunctionRotatorZOffset;
    /// <summary>
    /// Each entry pairs an effect prefab with the pool size it needs.
    /// </summary>
    public SiteTemplate.EffectForPooling[] UsedEffects;
    public BlockInfo TransitionBlocks;
    [NonSerialized]
    public BlockInfo TransitionBlocksOriginal;
    public bool FogColorIsBackgroundColor;
    public Color FogColor;
    public float FogDistance;
    public float FogDensity;
    public Color PortalColor;
    public Color TopLightColor;
    public Color BottomLightColor;
    public bool useImageBasedFog;
    [Tooltip("x: x-offset, y: heightOffset, z: density, w: heightScale")] public Vector4 fogParameters;
    [Tooltip("Fog Texture for Image Based Fog")] public Texture fogTexture;
    public Texture skyTexture;
    [Tooltip("Height of the starting position in the level")] public float startingHeight;
    [Tooltip("Max height the camera should reach")] public float cameraMaxHeight;
    /// <summary>
    /// Entries are sbyte, so only lane part prefab indexes up to 127 can be named here.
    /// </summary>
    [Tooltip("Specify a mirroring option for an sbyte-index prefab from the lane part library. This is useful for sites that have uneven lane layouts (eg. _site_building.unity), but not necessarily for those levels that have a lot of lane part prefab variants (those usually have separate lane part libraries).")] public sbyte[] LanePartMirrorOverrideIndexes;
    public bool loadExtraAssets;
    public Enums.LaneObjectType[] excludedCollectables;
    /// <summary>
    /// This weight and the block lists below are NonSerialized. They hold per-run state, not editor
    /// data, and start at default or null on each load.
    /// </summary>
    [NonSerialized]
    public SiteTemplate.RandomWeight WeightPickByRandom;
    [NonSerialized]
    public SiteTemplate.RandomWeight WeightOptionalTransition;
    [NonSerialized]
    public SiteTemplate.RandomWeight WeightForcedTransition;
    [NonSerialized]
    public SiteExtraAssets siteExtraAssets;
    [NonSerialized]
    private List<short> BlocksAvailable;
    [NonSerialized]
    private List<short> BlocksAvailableAtTheBeginning;
    /// <summary>
    /// Private without SerializeField, so Unity does not save this array either, even without
    /// NonSerialized.
    /// </summary>
    private byte[] BlocksAllowedPerDifficulty;
    [NonSerialized]
    private bool useEasyBlocksAtTheBeginning;
    [NonSerialized]
    public List<byte> StartingBlockIndexes;
    /// <summary>
    /// Unlike the byte lists around it, this holds sbyte, so values can be negative (range -128 to
    /// 127).
    /// </summary>
    [NonSerialized]
    public List<sbyte> EndingBlockIndexes;
    [NonSerialized]
    public List<byte> ForcedSiteChangeIndexes;
    [NonSerialized]
    public List<byte> OptionalSiteChangeIndexes;
    [NonSerialized]
    public List<byte> StuntBlockIndexes;
    [NonSerialized]
    public List<byte> AllTransitionBlockIndexes;
    [NonSerialized]
    public List<byte> AllLevelBlockIndexes;
    [NonSerialized]
    public List<byte> LevelBeginningBlockIndexes;
    [NonSerialized]
    public List<byte> BeginningBlockIndexes;
    [NonSerialized]
    public List<Enums.Site> TransitionsToSites;
    [NonSerialized]
    public List<Enums.Site> TransitionsToSitesForced;
    [NonSerialized]
    public List<Enums.Site> TransitionsToSitesOptional;
    /// <summary>
    /// As an sbyte, 127 is the highest block index this can hold.
    /// </summary>
    [NonSerialized]
    public sbyte CheckpointBlockIndex;
    [NonSerialized]
    public sbyte StuntLanesOnly;
    [NonSerialized]
    public Enums.UsingPredefinedBlocks predefinedBlocksUsed;

    public void CategorizeBlocks()
    {
        StartingBlockIndexes = new List<byte>();
        AllLevelBlockIndexes = new List<byte>();
        for (int i = 0; i < LevelBlockInfo.Blocks.Length; i++)
        {
            LevelBlockInfo.Blocks[i].MyIndex = i;
            if (LevelBlockInfo.Blocks[i].BlockType == Enums.BlockType.StartingBlock)
                StartingBlockIndexes.Add((byte)i);
            else if (LevelBlockInfo.Blocks[i].BlockType == Enums.BlockType.Default)
                AllLevelBlockIndexes.Add((byte)i);
        }
    }

    public void ResetRunValues()
    {
    }

    public void ResetBlocksAvailablePerDifficulty()
    {
    }

    public void ResetBlocksAvailable()
    {
    }

    public IEnumerator LoadExtraAssets()
    {
        return null;
    }

    public void LoadBlocksToBeUsed(byte randomIndex, bool allowMovingObstacles = true, bool allowToLoadNone = false)
    {
        BlocksAvailable = new List<short>();
        foreach (byte index in AllLevelBlockIndexes)
            BlocksAvailable.Add(index);
        shuffleAvailableBlocks(BlocksAvailable, randomIndex);
    }

    public static void shuffleAvailableBlocks(List<short> list, byte randomIndex)
    {
        for (int i = list.Count - 1; i > 0; i--)
        {
            int j = LevelController.RandomInt(0, i, randomIndex);
            short swap = list[i];
            list[i] = list[j];
            list[j] = swap;
        }
    }

    public int BlocksAvailableCount()
    {
        int result = default;
        return result;
    }

    public BlockInfo.BlockTemplate FindBlockByName(string name)
    {
        return null;
    }

    public BlockInfo.BlockTemplate GetNextBlockByDifficulty(Enums.BlockDifficulty difficulty)
    {
        return null;
    }

    public BlockInfo.BlockTemplate GetNextBlock(byte randomIndex, byte speed)
    {
        // Each block is used once before the available blocks are shuffled again.
        if (BlocksAvailable.Count == 0)
            LoadBlocksToBeUsed(randomIndex);
        short index = BlocksAvailable[0];
        BlocksAvailable.RemoveAt(0);
        return LevelBlockInfo.Blocks[index];
    }

    public BlockInfo.BlockTemplate GetSiteStartingBlock(int index)
    {
        return index < StartingBlockIndexes.Count ? LevelBlockInfo.Blocks[StartingBlockIndexes[index]] : null;
    }

    public static int GetRandomUsedBlockIndex(BlockInfo blockInfo, byte randomIndex)
    {
        int result = default;
        return result;
    }

    public BlockInfo.BlockTemplate GetSiteChangeTemplate(byte randomIndex, List<byte> list, Enums.SiteFlags siteRestrictions = Enums.SiteFlags.Any)
    {
        return null;
    }

    public void CheckEffectPools(byte randomIndex)
    {
    }


    [Serializable]
    public struct EffectForPooling
    {
        public ResLoad.EffectPrefabs Effect;
        public int NeededPoolSize;
    }



    [Serializable]
    public class GameModeInfo
    {
        public Enums.GameMode GameMode;
        public BlockInfo BlockInfo;
        public int MaxBlockCount;
    }




    /// <summary>
    /// Only WeightAdd and WeightMultOnChoose are stored in the asset. WeightAccumulated always
    /// starts at zero after a load.
    /// </summary>
    [Serializable]
    public class RandomWeight
    {
        public float WeightAdd;
        [Range(0.0f, 1.0f), Tooltip("When this value gets chosen at random, its weight gets (partially) reset to its initial state. 0 means full reset, 1 means no reset.")]

        public float WeightMultOnChoose;
        [NonSerialized]
        public float WeightAccumulated;

        public float GetAddedWeight()
        {
            float result = default;
            return result;
        }

        public void Chosen()
        {
        }
    }

}

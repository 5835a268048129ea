using System;
using UnityEngine;

/// <summary>
/// Stores every level block template in Blocks as one ScriptableObject edited in Unity.
/// </summary>
[Serializable]
public class BlockInfo : ScriptableObject
{
    [Serializable]
    public struct LanePiece
    {
        public LanePart[] LaneParts;
    }

    [Serializable]
    public struct LanePart
    {
        /// <summary>
        /// An int index rather than an object reference, so it depends on the order of the list it
        /// points into.
        /// </summary>
        public int AssetIndex;
        public float LayerMultiplier;
    }

    [Serializable]
    public struct Prop
    {
        public Enums.LaneObjectType ObstacleType;
        public Enums.PropType PropType;
        public bool DisableShadow;
        public Vector3 LocalPosition;
        public Vector3 LocalRotation;
        public Vector3 LocalScale;
    }

    [Serializable]
    public struct LaneObject
    {
        public Enums.LaneObjectGroupType GroupType;   
        public Enums.LaneObjectType ObjectType;
        public bool UsesSharedAsset;
        public int ObjectAssetIndex;

        /// <summary>
        /// USED ONLY IN EDITOR.
        /// </summary>
        public string AssetName;

        public bool RandomizedObject;        
        public bool RandomizeLane;
        public bool DisableShadow;
        public Enums.LANE Lane;
        public Enums.LAYER Layer;
        /// <summary>
        /// Byte, so the width is limited to 0 to 255.
        /// </summary>
        public byte Width;
        public bool CustomPosition;
        public Vector3 Position;
        public Vector3 Rotation;
        public Vector3 Scale;

        public float ReactToPlayedDist;
        public bool CannotCollide;
        public Enums.MovementDirection MovementDirection;
        public float MovementSpeed;
        public float StoppingDistance;

        //Animation;
        public float AnimOffset;
        /// <summary>
        /// Byte, so from 0 to 255.
        /// </summary>
        public byte AnimSpeed;

        //Curved Section Objects;
        public Enums.LaneObjectType ChildObjectType;
        public bool ChildUsesSharedAsset;
        public int ChildObjectAssetIndex;
        /// <summary>
        /// USED ONLY IN EDITOR.
        /// </summary>
        public string ChildObjectAssetName;
        public int ChildObjectCount;
        public float ChildObjectExtraOffset;
        public Enums.GroupCurve GroupCurve;

        /// <summary>
        /// USED ONLY for spline bound validation.
        /// </summary>
        public float ParentZBounds;
        /// <summary>
        /// USED ONLY for spline bound validation.
        /// </summary>
        public float ChildrenZBounds;

        //ZiplineIndex;
        public int ZiplineIndex;

        public int[] randomizedIndexes;

        public Enums.ObstaclePropertFlags flags;

        //============================ Utility ============================
        public Vector3 GetPosition()
        {
            // Across the road by lane and width; along it and up as placed in the block.
            return CustomPosition ? Position : new Vector3(LevelController.GetLaneXPos(Lane, Width), Position.y, Position.z);
        }

        public bool IsRandomized()
        {
            return default(bool);
        }

        public bool CheckObstaclePropertFlag(Enums.ObstaclePropertFlags flag)
        {
            return default(bool);
        }

        /// <summary>
        /// LaneObject is a struct, so the flag setters only change the copy they are called on;
        /// call them on the array element itself, such as LaneObjects[i], not on a foreach variable
        /// or local copy.
        /// </summary>
        public void SetObstaclePropertFlag(Enums.ObstaclePropertFlags flag, bool enable)
        {
            
        }

        public void EnableObstaclePropertFlag(Enums.ObstaclePropertFlags flag)
        {
            
        }

        public void ClearObstaclePropertFlag(Enums.ObstaclePropertFlags flag)
        {
            
        }

        /// <summary>
        /// Return the child transform offset at the given child index for all spline curved object types
        /// </summary>
        /// <param name="childIndex">the index of the child object</param>
        /// <returns>A Vector3 with the position to be used to spawn the child</returns>
        public Vector3 GetCurvedChildOffset(int childIndex) 
        {
            return default(Vector3);
        }
    }

    [Serializable]
    public struct LaneTrigger
    {
        public Vector3 center;
        public Vector3 size;
    }

    /// <summary>
    /// A class, unlike the structs above, so code holding a template from Blocks changes that
    /// shared instance directly.
    /// </summary>
    [Serializable]
    public class BlockTemplate
    {
        public bool UsedInGame;
        public bool Editor_UsedLock;

        public Enums.Site Site;
        [EnumDrawerPrefilled]
        public string BlockName;

        public Enums.BlockIdentifier BlockIdentifier;
        public Enums.BlockType BlockType;
        public Enums.Site TargetSite;  //If is terrain and is a transition terrain, this field holds the other terrain that is going to be used by this transition. If the block is a terrain without transition. This field will hold the value Enums.SITE.NONE.
        public Enums.Site TargetSite2;  //If is terrain and is a transition terrain, this field holds the other terrain that is going to be used by this transition. If the block is a terrain without transition. This field will hold the value Enums.SITE.NONE.
        public Enums.BlockDifficulty BlockDifficulty;
        /// <summary>
        /// Both speeds are bytes, so each ranges from 0 to 255.
        /// </summary>
        public byte MinSpeed;  //The minimum speed this block needs in order to become enabled.
        public byte MaxSpeed;   //The maximum speed this block can enable.

        public Enums.BlockFlags objectFlags;
        [Tooltip("represent the length in 720p pixels.")]
        public int BlockLength;

        public byte LaneCount;
        public LanePiece[] LanePieces;

        public int[] TerrainAssetIndexes;

        public Prop[] Props;

        public LaneObject[] LaneObjects;

        public LaneTrigger[] LevelTriggers;

        /// <summary>
        /// Points to use for rotobulson to prefere to go at when stuck in the middle of an obstacle
        /// </summary>
        public Vector3[] RotoSafespots;

        /// <summary>
        /// NonSerialized fields are not saved with the asset; after each load they start at false
        /// or 0 and must be set at runtime.
        /// </summary>
        [NonSerialized]
        public bool DontPool;
        
        [NonSerialized]
        /// <summary>
        /// USED ONLY in editor.
        /// </summary>
        public bool TransitionBlock;

        [NonSerialized]
        /// <summary>
        /// USED ONLY in editor.
        /// </summary>
        public bool Mirrored;

        /// <summary>
        /// After a load this is 0, which is also a valid index, so a zero here cannot tell the
        /// first block from an unassigned one.
        /// </summary>
        [NonSerialized]
        public int MyIndex;


        //======================= UTILITY ========================
        public bool IsJunction()
        {
            return default(bool);
        }

        public float GetHeightChange()
        {
            return default(float);
        }

        //FLAGS Utility;
        public void SetFlag(Enums.BlockFlags flag, bool value)
        {
            
        }
        public bool GetFlag(Enums.BlockFlags flag)
        {
            return default(bool);
        }

        /// <summary>
        /// USED ONLY in ENGINE.
        /// </summary>
        /// <returns></returns>
        public bool CanBeMirrored()
        {
            return default(bool);
        }
    }

    public BlockTemplate[] Blocks;
}

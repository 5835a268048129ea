/*
 * Builds one track block from a BlockPromise's template and drives its lane objects each frame.
 * SetupWithTemplate creates the block object, links it and its promise through SetData, then
 * creates each lane object and prop under holder transforms made in code. MyTransform must be
 * cached in Awake before the setup code touches it. UpdateManual passes a time step to the lane
 * objects held in updateLaneObjects.
 */
using UnityEngine;
using System;
using Prirarix.Base;
using System.Collections.Generic;
public class Block : MonoBehaviour
{
    private void Awake()
    {
        // AddComponent on a new, active GameObject runs Awake at once, so MyTransform is already
        // set when SetupWithTemplate parents the block.
        MyTransform = transform;
        // Starts empty, so UpdateManual does nothing until lane objects are added here.
        updateLaneObjects = new List<LaneObject>();
    }

    private void Start()
    {
    }

    public void UpdateManual(float deltaTime)
    {
        // The list must not change during this loop, or foreach throws InvalidOperationException.
        foreach (LaneObject laneObject in updateLaneObjects)
            laneObject.UpdateManual(deltaTime);
    }

    private void OnDestroy()
    {
    }

    public static void SetupWithTemplate(JobQueue jobQueue, byte RandomIndex, bool insertAfterCurrent, BlockPromise blockPromise, bool forEditing = false, Enums.Site nextSite = Enums.Site.None)
    {
        // The block is built in code: its root under the level and a holder for its lane objects.
        BlockInfo.BlockTemplate template = blockPromise.Template;
        Block block = new GameObject(template.BlockName).AddComponent<Block>();
        block.MyTransform.SetParent(LevelController.instance.Level, false);
        block.LaneObjectsHolder = new GameObject("LaneObjects").transform;
        block.LaneObjectsHolder.SetParent(block.MyTransform, false);
        // Runs before the lane objects are created, so the block is already at its world position
        // and linked to its promise.
        block.SetData(blockPromise);
        // Slot i is filled by SetupLaneObject for the template's lane object i; an empty template
        // gives an empty array.
        block.MyLaneObjects = new LaneObject[template.LaneObjects.Length];
        for (int i = 0; i < template.LaneObjects.Length; i++)
        {
            BlockInfo.LaneObject laneObject = template.LaneObjects[i];
            // The prefab is picked by site, object type, the shared-asset flag, the asset index
            // and the asset name.
            Transform prefab = ResLoad.GetLaneObject(template.Site, laneObject.ObjectType, laneObject.UsesSharedAsset, laneObject.ObjectAssetIndex, laneObject.AssetName);
            block.SetupLaneObject(forEditing, Instantiate(prefab), laneObject, i, template.Site, RandomIndex, blockPromise.speed);
        }
        // The template's props stand beside the lanes; a prop's asset is named by its type.
        block.PropsHolder = new GameObject("Props").transform;
        block.PropsHolder.SetParent(block.MyTransform, false);
        for (int i = 0; i < template.Props.Length; i++)
        {
            Transform prop = Instantiate(ResLoad.GetLaneObject(template.Site, template.Props[i].ObstacleType, false, 0, template.Props[i].PropType.ToString()), block.PropsHolder);
            // Passed by reference, so Init works on the template's own array slot.
            prop.GetComponent<Prop>().Init(ref template.Props[i]);
        }
    }

    /// <summary>
    /// Needs MyLaneObjects already sized, and laneObjectIndex inside it. The object must carry a
    /// LaneObject component, or Setup is called on null.
    /// </summary>
    public void SetupLaneObject(bool forEditing, Transform objTrans, BlockInfo.LaneObject laneObject, int laneObjectIndex, Enums.Site site, byte randomGenIndex, float speed, bool groupChild = false, int groupChildIndex = 0)
    {
        // With false, the template's position is read as local to LaneObjectsHolder, so the object
        // moves with the block.
        objTrans.SetParent(LaneObjectsHolder, false);
        objTrans.localPosition = laneObject.GetPosition();
        // Without CustomPosition, the object keeps the prefab's own rotation and scale.
        if (laneObject.CustomPosition)
        {
            objTrans.localEulerAngles = laneObject.Rotation;
            objTrans.localScale = laneObject.Scale;
        }
        LaneObject myLaneObject = objTrans.GetComponent<LaneObject>();
        myLaneObject.Setup(this, laneObjectIndex, laneObject);
        MyLaneObjects[laneObjectIndex] = myLaneObject;
    }

    public static Vector3 PositionLaneObjectChild(float ParentZBounds, float ChildrenZBounds, int groupChildIndex, float ChildObjectExtraOffset, int add)
    {
        return default(Vector3);
    }

    /// <summary>
    /// Links both ways: the block keeps the promise and its template, and the promise gets this
    /// block. The block is then placed at the promise's world position.
    /// </summary>
    public void SetData(BlockPromise blockPromise)
    {
        MyBlockPromise = blockPromise;
        MyBlockTemplate = blockPromise.Template;
        blockPromise.Block = this;
        MyTransform.position = blockPromise.Position;
    }

    public void SetTerrainObstacle(int pieceIndex, Enums.LANE lane, bool removeObstacle = false)
    {
    }

    public ObjectPool GetObjectPool(Enums.LaneObjectType laneObjectType)
    {
        return null;
    }

    public void SetAsDefaultRoute()
    {
    }

    public static Enums.LANE GetLaneWithLaneIndex(int laneCount, int laneIndex)
    {
        Enums.LANE lane;
        lane = default(Enums.LANE);
        return lane;
    }

    public void FixAllItemPositionsInPool()
    {
    }

    public void RotateCollectables()
    {
    }

    public Vector3 ModifyLaneobjectPosition(Vector3 pos)
    {
        return default(Vector3);
    }

    public Vector3 ModifyLaneobjectRotationEuler(Vector3 rot)
    {
        return default(Vector3);
    }

    /// <summary>
    /// NonSerialized public fields are skipped by Unity serialization, so they hold only runtime
    /// state.
    /// </summary>
    [NonSerialized]
    public Enums.ObjectStatus MyStatus;
    [NonSerialized]
    public BlockInfo.BlockTemplate MyBlockTemplate;
    [NonSerialized]
    public BlockPromise MyBlockPromise;
    public Transform LaneHolder;
    public Transform TerrainHolder;
    public Transform PropsHolder;
    public Transform LaneObjectsHolder;
    public Transform LevelTriggersHolder;
    [NonSerialized]
    public Transform MyTransform;
    private Transform MyTerrain;
    [NonSerialized]
    public bool Combined;
    [NonSerialized]
    public bool CombineOngoing;
    [NonSerialized]
    public bool ContainsRandomizedObjects;
    [NonSerialized]
    public bool AlternativeRoute;
    [NonSerialized]
    public Vector3[] RotoSafespots;
    [NonSerialized]
    public LaneObject[] MyLaneObjects;
    [NonSerialized]
    public int CountRegularCoins;
    [NonSerialized]
    public List<Prirarix.Base.ObjectPool.ItemReference> ExtraCollectables;
    [NonSerialized]
    public List<UnityEngine.Object> ExtraResources;
    [NonSerialized]
    public List<LaneObject> HidableCollectables;
    [NonSerialized]
    public List<LaneAsset> stuntAreas;
    [NonSerialized]
    public List<LaneObject> updateLaneObjects;
    [NonSerialized]
    public List<Animator> updateAnimators;
    [NonSerialized]
    public float LaneObjectPosMult;
    [NonSerialized]
    public byte PlayerVisitedBlock;
    public MeshCombiner.CombineGroupList meshCombineGroupList;
    public static int LaneObjectCounter;

}

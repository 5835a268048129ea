/*
 * Holds spawning state for lane collectables: a per-type pool record (positions, an object pool, a
 * maximum count and a minimum distance), plus a target transform and collider. The component
 * publishes itself through a static instance once Start runs. The two double-reward methods scan
 * the scene for every Collectable and toggle the reward only on those whose type is the coin.
 */
using System.Collections.Generic;
using Enums;
using Prirarix.Base;
using UnityEngine;

public class CollectableManager : MonoBehaviour
{
    /// <summary>
    /// Assigned in Start, so it stays null until a manager's Start has run, and a later manager
    /// overwrites it.
    /// </summary>
    public static CollectableManager instance;
    private CollectablePool[] collectablePools;
    public Transform targetObj;
    public Collider targetObjCol;
    private float minSpawnDistance;
    private bool initialized;
    private int collectableMaxCount;
    private List<Transform> bottleTransforms;

    private void Start()
    {
        instance = this;
    }

    private void Update()
    {
    }

    public void InitCollectableGameModeSettings()
    {
    }

    public void AddBottleTransform(Transform bottleTransform)
    {
    }

    public void SetNewTargetBottle()
    {
    }

    public void InitPools(List<LaneObjectType> types, JobQueue jobQueue)
    {
    }

    public void AddCollectable(Vector3 pos, LaneObjectType type)
    {
    }

    // Double candy: every coin on the track is worth two until it stops.
    public void DoubleCandy()
    {
        // This scans the whole scene on each call and, by default, skips inactive objects.
        foreach (Collectable collectable in FindObjectsOfType<Collectable>())
        {
            if (collectable.type == LaneObjectType.Collectable_Coin)
            {
                collectable.EnableDoubleReward();
            }
        }
    }

    public void StopDoubleCandy()
    {
        foreach (Collectable collectable in FindObjectsOfType<Collectable>())
        {
            if (collectable.type == LaneObjectType.Collectable_Coin)
            {
                collectable.DisableDoubleReward();
            }
        }
    }

    public void DestroyCollectables()
    {
    }

    public void GenerateCollectables()
    {
    }

    private struct CollectablePool
    {
        public LaneObjectType type;
        public List<Vector3> positions;
        public Prirarix.Base.ObjectPool pool;
        public int maxCount;
        public float minDistance;
    }
}

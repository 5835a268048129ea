/*
 * Tops up an object pool so that a requested number of inactive items exist. The constructor fixes
 * how many are missing. Update loads the prefab through AssetLoader and returns AsyncLoad until it
 * arrives. It then instantiates that many copies under defaultParent and adds each to the pool
 * with its path, id and resources index.
 */
using Prirarix.Base;
using UnityEngine;

namespace ResLoadJobs
{
    /// <summary>
    /// Populates an object pool with prefabs. <see cref="ObjectPool"/>
    /// </summary>
    public class PopulateObjectPool : JobQueue.JobBase
    {
        Transform defaultParent;
        short ensureItemsAvailable;
        Transform effectPrefab;
        AsyncLoad loadPrefab;
        short countToAdd;
        string prefabPath;
        Prirarix.Base.ObjectPool pool;
        byte resourcesIndex;
        int id;

        public PopulateObjectPool(
            string prefabPath,
            AsyncLoad loadPrefab,
            Prirarix.Base.ObjectPool pool,
            Transform defaultParent,
            short ensureItemsAvailable, int id = 0, byte resourcesIndex = 0)
        {
            // Example: ensuring 5 with 3 inactive adds 2, and zero or fewer marks the job finished
            // at once. Later changes to the pool do not alter this count.
            this.countToAdd = (short)((ensureItemsAvailable - pool.CountInactive));
            if (countToAdd <= 0)
            {
                this.jobStep = JOB_STEP.FINISHED;
            }
            this.prefabPath = prefabPath;
            this.loadPrefab = loadPrefab;
            this.pool = pool;
            this.defaultParent = defaultParent;
            this.ensureItemsAvailable = ensureItemsAvailable;
            this.debugText = "PopulateObjectPool  for:" + prefabPath;
            this.id = id;
            this.resourcesIndex = resourcesIndex;
        }

        public override UPDATE_STATUS Update(JobQueue jobQueue)
        {
            if (jobStep == JOB_STEP.WAITING)
            {
                jobStep = JOB_STEP.FINISHING;
            }
            // The loaded prefab is cached for later polls. A GameObject is reduced to its
            // transform, and any type other than Transform fails the cast.
            if (effectPrefab == null)
            {
                var o = AssetLoader.GetAsset(loadPrefab);
                if (o == null)
                    return UPDATE_STATUS.AsyncLoad;

                if (o is GameObject)
                    effectPrefab = ((GameObject)o).transform;
                else
                    effectPrefab = ((Transform)o);
            }
            jobStep = JOB_STEP.LOADING;
            for (int i = 0; i < countToAdd; i++)
            {
                Transform effectItem = null;
                effectItem = GameObject.Instantiate(effectPrefab, defaultParent);
                pool.Add(effectItem, prefabPath, id, resourcesIndex);
            }
            return UPDATE_STATUS.Done;
        }
    }
}

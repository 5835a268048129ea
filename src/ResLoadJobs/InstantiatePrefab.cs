/*
 * Instantiates a prefab as a queued job and sets its parent, pose and scale. Instantiate queues
 * the job for a prefab already in hand. LoadAndInstantiate first builds a PrefabLoadJob, registers
 * it as a dependency and then queues this job. Update does all the work in a single call and
 * reports Done.
 */
using UnityEngine;

namespace ResLoadJobs
{
    /// <summary>
    /// Loads an asset into memory and instantiates it.
    /// </summary>
    public sealed class InstantiatePrefab : JobQueue.JobBase
    {
        /// <summary>
        /// Receives the finished job, whose instance field then holds the new transform.
        /// </summary>
        public delegate void OnDoneDelegate(InstantiatePrefab instantiatePrefab);
        public AsyncLoad asyncLoad;
        public Transform prefab;
        public Transform instance;
        public Transform parent;
        public Vector3 position;
        public Vector3 scale;
        public Quaternion rotation;
        public bool localPosition;
        public bool usePrefabScale;

        public OnDoneDelegate onDone;


        public static InstantiatePrefab LoadAndInstantiate(AsyncLoad asyncLoad, Transform parent, Vector3 position,
            Quaternion rotation, Vector3 scale, bool usePrefabScale = false, bool localPosition = false)
        {
            var instance = new InstantiatePrefab(asyncLoad, null, parent, position, scale, rotation, localPosition,
                usePrefabScale);
            // On the loading path this callback is the only place prefab is set; Update
            // instantiates whatever prefab holds when it runs.
            PrefabLoadJob job = new PrefabLoadJob(instance.asyncLoad, (GameObject _) => { instance.prefab = _.transform; });
            instance.AddDependency(job);
            JobQueue.GetInstance().AddJob(instance);

            return instance;
        }

        public static InstantiatePrefab Instantiate(Transform prefab, Transform parent, Vector3 position,
            Quaternion rotation, Vector3 scale, bool usePrefabScale = false, bool localPosition = false)
        {
            InstantiatePrefab job = new InstantiatePrefab(null, prefab, parent, position, scale, rotation, localPosition,
                usePrefabScale);
            JobQueue.GetInstance().AddJob(job);
            return job;
        }

        private InstantiatePrefab(AsyncLoad asyncLoad,
            Transform prefab,
            Transform parent,
            Vector3 position,
            Vector3 scale,
            Quaternion rotation,
            bool localPosition,
            bool usePrefabScale)
        {
            this.prefab = prefab;
            this.asyncLoad = asyncLoad;
            this.parent = parent;
            this.position = position;
            this.scale = scale;
            this.rotation = rotation;
            this.localPosition = localPosition;
            this.usePrefabScale = usePrefabScale;
            debugText = "InstantiatePrefab";
        }

        public override UPDATE_STATUS Update(JobQueue jobQueue)
        {
            jobStep = JOB_STEP.FINISHING;
            instance = GameObject.Instantiate(prefab, parent);
            // localPosition applies the pose relative to the parent; otherwise position and
            // rotation are applied in world space.
            if (localPosition)
            {
                instance.localPosition = position;
                instance.localRotation = rotation;
            }
            else
            {
                instance.SetPositionAndRotation(position, rotation);
            }
            // With usePrefabScale the instance keeps the scale Instantiate gave it; otherwise
            // scale overwrites localScale.
            if (!usePrefabScale)
                instance.localScale = scale;
            // onDone runs after placement, so it sees the final transform in instance.
            if (onDone != null)
                onDone(this);
            return UPDATE_STATUS.Done;
        }
    }
}

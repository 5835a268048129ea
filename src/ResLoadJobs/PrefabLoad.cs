/*
 * Waits for an asynchronously loaded asset, instantiates it and passes the resulting transform to
 * a setter the caller supplies. Update returns AsyncLoad until AssetLoader yields an object. It
 * then instantiates the object, under parentGameObject when one is given, stores the transform in
 * targetRef, calls the setter and applies localScale.
 */
using UnityEngine;

namespace ResLoadJobs
{
    /// <summary>
    /// Waits until an asset is loaded into memory and sets it to a variable. The set variable is accessible through <see cref="PrefabLoad.targetRef"/>
    /// </summary>
    public class PrefabLoad : JobQueue.JobBase
    {
        public delegate void TargetParameterSetter(Transform transform);
        public AsyncLoad asyncLoad;
        public Transform parentGameObject;
        public Vector3 localScale;
        public Transform targetRef;
        private TargetParameterSetter targetParamaterSetter;
        private bool parentWasGiven = false;

        public PrefabLoad(AsyncLoad asyncLoad, Transform parentGameObject, TargetParameterSetter targetParamaterSetter)
        {
            jobStep = JOB_STEP.FINISHING;
            debugText = "PrefabLoad";
            this.asyncLoad = asyncLoad;
            this.parentGameObject = parentGameObject;
            this.targetParamaterSetter = targetParamaterSetter;
        }
        
        public PrefabLoad(AsyncLoad asyncLoad, Transform parentGameObject, Vector3 localScale, TargetParameterSetter targetParamaterSetter)
        {
            this.parentWasGiven = false;
            jobStep = JOB_STEP.FINISHING;
            debugText = "PrefabLoad";
            this.asyncLoad = asyncLoad;
            this.parentGameObject = parentGameObject;
            this.targetParamaterSetter = targetParamaterSetter;
            this.localScale = localScale;
        }

        public override UPDATE_STATUS Update(JobQueue jobQueue)
        {
            // With neither a request nor an asset, loading has not begun, so the job keeps
            // waiting.
            if (asyncLoad.request == null && asyncLoad.asset == null)
                return UPDATE_STATUS.AsyncLoad;

            Object o = AssetLoader.GetAsset(asyncLoad);
            if (o == null)
                return UPDATE_STATUS.AsyncLoad;

            jobStep = JOB_STEP.LOADING;

            Object instance;
            if (parentGameObject != null)
            {
                instance = GameObject.Instantiate(o, parentGameObject);
            }
            else
            {
                instance = GameObject.Instantiate(o);
            }
            // A GameObject is reduced to its transform; any other type must be a Transform or the
            // cast throws.
            if (instance is GameObject)
                targetRef = ((GameObject)instance).transform;
            else
                targetRef = (Transform)instance;

            // The setter is called without a null check, so constructor callers must supply one.
            targetParamaterSetter(targetRef);

            // A zero localScale, which the three-argument constructor leaves in place, keeps the
            // instantiated scale. The setter has already run, so it sees the transform before
            // scaling.
            if (localScale != Vector3.zero)
            {
                targetRef.localScale = localScale;
            }
           
            return UPDATE_STATUS.Done;
        }
    }
}

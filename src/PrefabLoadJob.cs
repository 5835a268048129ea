/*
 * A queue job that asks the asset loader for its asset on each update. It reports AsyncLoad while
 * the asset is null, and Done once the callback has received the GameObject.
 */
using System;
using UnityEngine;

public class PrefabLoadJob : JobQueue.JobBase
{
	private AsyncLoad asyncLoad;
	private Action<GameObject> onLoaded;

	public PrefabLoadJob(AsyncLoad asyncLoad, Action<GameObject> onLoaded)
	{
		this.asyncLoad = asyncLoad;
		this.onLoaded = onLoaded;
		debugText = "PrefabLoadJob";
	}

	public override UPDATE_STATUS Update(JobQueue jobQueue)
	{
		UnityEngine.Object o = AssetLoader.GetAsset(asyncLoad);
		if (o == null)
			return UPDATE_STATUS.AsyncLoad;
		onLoaded(o is Transform ? ((Transform)o).gameObject : (GameObject)o);
		return UPDATE_STATUS.Done;
	}
}

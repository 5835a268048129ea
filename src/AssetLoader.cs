/*
 * Returns a finished load's asset, taking the request's asset when a request exists; returns null
 * while unfinished or missing.
 */
using UnityEngine;

public static class AssetLoader
{
	public static Object GetAsset(AsyncLoad asyncLoad)
	{
		if (asyncLoad == null || !asyncLoad.isDone)
			return null;
		return asyncLoad.request != null ? asyncLoad.request.asset : asyncLoad.asset;
	}
}

/*
 * Holds the state for a queue of AsyncLoad requests served from one asset bundle. That state is
 * the caps on simultaneous and per-frame loads, the list of loads with an ongoing count, the
 * bundle with its web request, manifest and hash, and a cache of loads keyed by path.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using MEC;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;
using Debug = UnityEngine.Debug;
using Object = UnityEngine.Object;

public class AsyncLoadQueue
{
    /// <summary>
    /// This is a compile-time constant, so callers that read it take its value when they are
    /// compiled.
    /// </summary>
    public const int MaxSimultaneousDefault = 15;
    public int maxSimultaneous;
    public int maxPerFrame;

    private int countOngoing;
    private List<AsyncLoad> listLoads;

    public AssetBundle myBundle;
    private UnityWebRequest myBundleRequest;
    public string bundleName;
    private AssetBundleManifest bundleManifest;
    public Hash128 bundleHash;

    private bool loadAttempted;
    public bool cached;

    /// <summary>
    /// DictKey carries a precomputed hash, and AsyncLoad.Comparer is the comparer that uses that
    /// hash.
    /// </summary>
    private Dictionary<AsyncLoad.DictKey, AsyncLoad> asyncLoadCache;

    public AsyncLoad GetAsyncLoad(string path, byte cost, bool allowCache = true)
    {
        return null;
    }

    public void Startup()
    {
    }

    public void LateUpdate()
    {

    }

    protected byte CheckAsyncLoadTimeout(AsyncLoad asyncLoad, int maxAllowedLoadTimeMillis)
    {
        return 0;
    }

    public void Update()
    {

    }

    public void ClearCache()
    {
    }

    public bool AllDone(out int listLoadsCount, out int ongoingCount)
    {
        listLoadsCount = 0;
        ongoingCount = 0;
        return true;
    }
}

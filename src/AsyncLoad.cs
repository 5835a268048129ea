/*
 * Tracks one asset load, which counts as done through an AssetBundleRequest if one is set, or else
 * once an asset object is assigned. DictKey pairs a path with a stored hash, and Comparer hashes
 * by that stored value while matching keys by path, so dictionary lookups need not rehash the
 * string.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

public sealed class AsyncLoad
{
    // optional
    public string path;

    public AsyncLoad()
    {
    }

    // A load of the asset at path, done once the loader sets asset.
    public AsyncLoad(string path)
    {
        this.path = path;
    }

    public bool IsDone()
    {
        return isDone;
    }

    // either / or
    public AssetBundleRequest request;
    public Object asset;

    public AssetBundle assetBundle;

    public Type typeOverride;
    public byte started;
    private byte cost;
    /// <summary>
    /// With no request, this uses Unity's implicit bool on asset, which is false for null or
    /// destroyed objects.
    /// </summary>
    public bool isDone => request != null ? request.isDone : asset;
    public byte Cost => cost;
    public byte canTimeout;
    public byte retryCount;
    public byte allowNullAsset;
    public Transform transform
    {
        get
        {
            GameObject gameObject = asset as GameObject;
            // Null when the asset is not a GameObject, for example an AudioClip or Texture.
            return gameObject != null ? gameObject.transform : null;
        }
    }
    public int frameDone;
    public bool stuckOnWakeup;
    public string playerPrefKey;
    public GameObject InstantiatedObject;

    public void Start(AssetBundle assetBundle)
    {

    }

    public class Comparer : IEqualityComparer<DictKey>
    {
        public bool Equals(DictKey v1, DictKey v2)
        {
            // Only paths are compared. Two keys with the same path but different stored hashes
            // fall into different buckets, so the hash must match the path for a lookup to
            // succeed.
            return string.Equals(v1.path, v2.path);
        }

        public int GetHashCode(DictKey v)
        {
            return v.hash;
        }
    }

    public struct DictKey
    {
        public int hash;
        public string path;

        /// <summary>
        /// The caller supplies the hash, which must equal what the path-only constructor would
        /// compute for the same path.
        /// </summary>
        public DictKey(int hash, string path)
        {
            this.hash = hash;
            this.path = path;
        }

        public DictKey(string path)
        {
            this.path = path;
            // A null path throws here, because GetHashCode is called on it.
            hash = path.GetHashCode();
        }
    }
}

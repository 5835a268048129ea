using System;
using System.CodeDom;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using Prirarix.Base;
#if !UNITY_WEBGL || UNITY_EDITOR
#endif
using System.Runtime.InteropServices.ComTypes;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.Rendering;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public abstract class ResLoadBase : MonoBehaviour
{
	public static string GetBundleResourcesPath(int index)
	{
		return default(string);
	}

	protected virtual void Awake()
	{
		_instance = this;
	}

	public static ResLoadBase _instance;
	
	[SerializeField] public GlobalTypeInfoAsset globalTypeInfoAsset = default;

	public GeneralConfigsAsset GeneralConfigs = default;

	// Unmodified config asset
	[NonSerialized] public GeneralConfigsAsset GeneralConfigsOriginal = default;

	public ShaderWarmup ShaderWarmup = default;

	[NonSerialized] public Dictionary<string, object> OriginalAssetsDict;

	// The current queue being handled
	[NonSerialized] public static AsyncLoadQueue asyncLoadQueue;

	[NonSerialized] public static AsyncLoadQueue bundledScenes;

	public AsyncLoadQueue[] extraBundles;

	public JobQueue myJobQueue;

	// Determines comparison on enum typed keys
	public class GlobalTypeComparer : IEqualityComparer<GLOBALTYPE>
	{
		public bool Equals(GLOBALTYPE v1, GLOBALTYPE v2)
		{
			return default(bool);
		}

		public int GetHashCode(GLOBALTYPE v)
		{
			return default(int);
		}
	}

	// Determines comparison on custom struct typed keys
	public class LocIdComparer : IEqualityComparer<Loc.ID>
	{
		public bool Equals(Loc.ID v1, Loc.ID v2)
		{
			return default(bool);
		}

		public int GetHashCode(Loc.ID v)
		{
			return default(int);
		}
	}

	public class PrirarixInputIDComparer : IEqualityComparer<Prirarix.Input.ID>
	{
		public bool Equals(Prirarix.Input.ID v1, Prirarix.Input.ID v2)
		{
			return default(bool);
		}

		public int GetHashCode(Prirarix.Input.ID v)
		{
			return default(int);
		}
	}

	public void FirstUpdate()
	{
	}

	public void LastLateUpdate()
	{
	}

	public static AsyncLoad GetSpriteAsync(string imagePath, string extension = ".png", int resourcesIndex = 1)
	{
		return default(AsyncLoad);
	}

	public static IEnumerator LoadBuiltinAssetBundles()
	{
		return default(IEnumerator);
	}

	protected static bool AsyncLoadQueuesStartup(AsyncLoadQueue[] queues)
	{
		return default(bool);
	}

	protected virtual void OverrideAssetNotification(string assetName, string result)
	{
	}

	public void OverrideAsset(string assetName, short version, byte[] bytes)
	{
	}

	public static AsyncLoad[] LoadBundleAssetAllAsync<T>(string folder, string onlyWithExtension = "", int resourcesIndex = 0) where T : UnityEngine.Object 
    {
		return default(AsyncLoad[]);
    }

	public static T[] LoadBundleAssetAll<T>(string folder, string onlyWithExtension = "", int resourcesIndex = 0) where T : UnityEngine.Object 
    {
		return default(T[]);
    }

	protected static List<string> GatherAssetPaths(AsyncLoadQueue asyncQueue, string folder, string onlyWithExtension)
	{
		return default(List<string>);
	}

	public static AsyncLoad LoadBundleAssetAsync(string path, string extension = ".prefab", int resourcesIndex = 0, byte cost = 1) 
    {
		return default(AsyncLoad);
    }

    public static AsyncLoad LoadBundleAssetAsync<T>(string path, string extension = ".prefab", int resourcesIndex = 0, byte cost = 1) where T : UnityEngine.Object 
    {
		return default(AsyncLoad);
    }

	public static UnityEngine.Object LoadBundleAsset(string path, string extension = ".prefab", int resourcesIndex = 0)
	{
		return default(UnityEngine.Object);
	}

    public static T LoadBundleAsset<T>(string path, string extension = ".prefab", int resourcesIndex = 0) where T : UnityEngine.Object 
    {
		return default(T);
    }

	public static void LoadBundledScene(string name)
	{
	}
	
	public static AsyncOperation LoadBundledSceneAsync(string name)
	{
		return default(AsyncOperation);
	}

	public static Material InstantiateMaterial(Material material) 
	{
		return default(Material);
	}

	public static void ChangeMaterialShaderKeepRenderQueue(Material material, Shader newShader)
	{
	}

	// Instantiates an anonymous material using given shader
	public static Material InstantiateMaterial(Shader shader) 
	{
		return default(Material);
	}

	public static bool ExpectResourceLoadFail()
	{
		return default(bool);
	}

	public static string GetPrefabPath(GLOBALTYPE globalType, [Optional]GlobalTypeInfoAsset globalTypeInfoAsset)
	{
		return default(string);
	}

	public ResLoadJobs.InstantiatePrefab LoadAndInstantiatePrefabToWorldPosAsync(GLOBALTYPE globalType, Transform parent, Vector3 position, Quaternion rotation, [Optional]JobQueue jobQueue, int resourcesIndex = 0, byte cost = 1) 
    {
		return default(ResLoadJobs.InstantiatePrefab);
    }

    public ResLoadJobs.InstantiatePrefab LoadAndInstantiatePrefabToWorldPosAsync(string path, Transform parent, Vector3 position, Quaternion rotation, [Optional]JobQueue jobQueue, int resourcesIndex = 0, byte cost = 1) 
    {
		return default(ResLoadJobs.InstantiatePrefab);
    }

	public void ClearCaches()
	{
	}
}

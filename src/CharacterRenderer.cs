/*
 * A Unity component that holds a character's skinned mesh renderer, its distance-based LOD groups
 * and its renderer asset, plus runtime-only state: the current mesh, the assets it instantiated,
 * and counts of custom slots and colors used. CachedObject pairs a Unity object with an int
 * instance id and converts implicitly to and from that object. ExtraData groups a vertex offset,
 * three Color32 values and six UV arrays.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;

public class CharacterRenderer : MonoBehaviour
{
	private void Awake()
	{
	}

	private void OnDestroy()
	{
	}

	private void DestroyInstantiatedAssets()
	{
	}

	public void CheckRendererAssetLoaded(Enums.Character character)
	{
	}

	/// <summary>
	/// The three override parameters are optional: both arrays default to null and
	/// overrideBodyColorIndex defaults to -1.
	/// </summary>
	public void Init(Enums.Character character, JobQueue jobQueue, RuntimeTextureAtlaser runtimeTextureAtlaser, int[] overrideSlotChoices = null, int[] overrideColorChoices = null, int overrideBodyColorIndex = -1)
	{
	}

	public void UpdateLod(float distance)
	{
	}

	public void FillLodGroup(int lodGroupIndex)
	{
	}

	[Tooltip("Make sure your mesh is marked as Readable, else the game will crash.")]
	public SkinnedMeshRenderer myRenderer;

	[Tooltip("Boundaries used to determine which mesh to display. Higher values means it's farther away from the camera.")]
	public LodGroup[] lodGroups;

	[Expandable]
	public CharacterRendererAsset rendererAsset;

	[Tooltip("Ignore the process of writing finalized choices in the ProjectSettings.")]
	public bool noSaveValues;

	/// <summary>
	/// NonSerialized tells Unity not to save this field with the scene or prefab, so it holds only
	/// runtime state.
	/// </summary>
	[NonSerialized]
	public CharacterRenderer.CachedObject<Mesh> currentMesh;

	[NonSerialized]
	public List<UnityEngine.Object> instantiatedAssets;

	[NonSerialized]
	public int customSlotsUsed;

	[NonSerialized]
	public int customColorsUsed;

	/// <summary>
	/// As a struct, a default CachedObject has instanceId 0 and a null value.
	/// </summary>
	public struct CachedObject<T> where T : UnityEngine.Object
	{
		public CachedObject(T value) : this()
		{
		}

		public static implicit operator CachedObject<T>(T obj)
		{
			return default(CharacterRenderer.CachedObject<T>);
		}

		public static implicit operator T(CachedObject<T> obj) => default(T);

		public static bool operator ==(CachedObject<T> cachedObject1, CachedObject<T> cachedObject2) => default(bool);

		public static bool operator !=(CachedObject<T> cachedObject1, CachedObject<T> cachedObject2) => default(bool);

		public override bool Equals(object obj) => default(bool);

		public override int GetHashCode() => default(int);

		public int instanceId;

		public T value;
	}

	[Serializable]
	public struct LodGroup
	{
		[Tooltip("Boundary that separates other LOD groups.")]
		public float maxDistance;

		/// <summary>
		/// This mesh is not serialized, so Unity does not save it with the LOD group.
		/// </summary>
		[NonSerialized]
		public CharacterRenderer.CachedObject<Mesh> mesh;

		[Header("The first index list is the head group.")]
		public List<CharacterRendererAsset.BodyPart> combineSkinnedMeshes;
	}

	public class ExtraData
	{
		public int vertsOffset;

		public Color32 color1;

		public Color32 color2;

		public Color32 color3;

		public Vector2[] uv1;

		public Vector2[] uv2;

		public Vector2[] uv3;

		public Vector2[] uv4;

		public Vector2[] uv5;

		public Vector2[] uv6;
	}
}

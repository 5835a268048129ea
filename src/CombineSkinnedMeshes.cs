/*
 * A JobQueue job built from an array of MeshInfo entries, a base mesh and a target
 * SkinnedMeshRenderer. It keeps buffers for vertices, triangles, bone weights, normals, UVs,
 * colors and bind poses, along with running vertex and triangle offsets. Each MeshInfo pairs a
 * mesh with its atlased texture and an untyped extra-data object. The optional callbacks are a
 * completion action and a DHandleExtraData delegate.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CombineSkinnedMeshes : JobQueue.JobBase
{
	public CombineSkinnedMeshes(CombineSkinnedMeshes.MeshInfo[] meshInfos, Mesh baseMesh, SkinnedMeshRenderer targetRenderer, List<UnityEngine.Object> instantiatedAssets, Action<CombineSkinnedMeshes> callbackDone = null, CombineSkinnedMeshes.DHandleExtraData callbackhandleExtraData = null)
	{
	}

	public override JobQueue.JobBase.UPDATE_STATUS Update(JobQueue jobQueue) => default(JobQueue.JobBase.UPDATE_STATUS);

	public readonly CombineSkinnedMeshes.MeshInfo[] meshInfos;

	private readonly Mesh baseMesh;

	private readonly SkinnedMeshRenderer targetRenderer;

	private readonly Action<CombineSkinnedMeshes> callbackDone;

	private readonly CombineSkinnedMeshes.DHandleExtraData callbackhandleExtraData;

	private readonly List<UnityEngine.Object> instantiatedAssets;

	public Mesh outputMesh;

	private int max;

	public int verticesOffset;

	private int trisOffset;

	public Vector3[] verts;

	private int[] tris;

	private BoneWeight[] boneWeights;

	private Vector3[] normals;

	private Vector2[] uvs;

	private Color32[] colors;

	private Matrix4x4[] bindPoses;

	public struct MeshInfo
	{
		public MeshInfo(Mesh mesh, RuntimeTextureAtlaser.AtlasedTexture atlasedTexture, object extraData) : this()
		{
		}

		public Mesh mesh;

		public RuntimeTextureAtlaser.AtlasedTexture atlasedTexture;

		public object extraData;
	}

	/// <summary>
	/// The delegate receives the combine job, a mesh index and a maximum vertex count.
	/// </summary>
	public delegate void DHandleExtraData(CombineSkinnedMeshes combineJob, int meshIndex, int maxVerts);
}

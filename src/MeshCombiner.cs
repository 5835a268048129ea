/*
 * Merges many meshes that share a material into a few large meshes, with the heavy copying done
 * through a job queue. Callers fill a CombineGroupList through AddMeshToCombineList or
 * AddMeshesToCombineList, which file each mesh into the CombineGroup for its material. They then
 * hand the list to CombineMeshes, which enqueues ThreadFunc_Combine. That job snapshots a group's
 * mesh arrays and splits them into outputs kept below 65000 vertices where possible. It builds
 * merged vertex, normal, colour, tangent, UV and index arrays in the parent's space, then removes
 * the group from the list under a lock; InstantiateMeshOutput turns a finished output into a Mesh
 * and GameObject, and DestroyCombinedMeshes disables or destroys the source components.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;

public class MeshCombiner : MonoBehaviour
{
	/// <summary>
	/// Defaults: maxSecondsPerFrame is the per-frame budget handed to the job queue in Update, and
	/// the other two values are passed to Globals.Sleep on the worker.
	/// </summary>
	public MeshCombiner()
	{
		this.maxSecondsPerFrame = 0.01666666f;
		this.fractionOfDeltaTimeAllowed = 0.5f;
		this.minSecondsPerFrame = 0.001666666f;
	}

	protected virtual void _Awake()
	{
	}

	/// <summary>
	/// The queue is created before the _Awake hook runs, so subclass setup can already use
	/// jobQueue; CombineMeshes needs Awake to have run first.
	/// </summary>
	private void Awake()
	{
		this.jobQueue = new JobQueue();
		this._Awake();
	}

	private void Update()
	{
		// Outside play mode the queue is not pumped, so queued combines wait until the game runs.
		bool flag = Application.isPlaying && this.jobQueue != null;
		if (flag)
		{
			this.jobQueue.Update(this.maxSecondsPerFrame);
		}
	}

	/// <summary>
	/// Stamps the list with a fresh Id and a back-reference; ThreadFunc_Combine reaches jobQueue
	/// and the virtual hooks only through groupList.meshCombiner, so it must be set before the job
	/// is queued.
	/// </summary>
	public void CombineMeshes(MeshCombiner.CombineGroupList groupList)
	{
		groupList.Id = this.CombineGroupIdCounter++;
		groupList.meshCombiner = this;
		this.jobQueue.AddJob(new Job(new Job.JobFunc(MeshCombiner.ThreadFunc_Combine), groupList));
	}

	/// <summary>
	/// Returns false and adds nothing for a null mesh; otherwise records one mesh with no renderer
	/// or transform, so DestroyCombinedMeshes leaves that entry alone.
	/// </summary>
	public static bool AddMeshToCombineList(MeshCombiner.CombineGroupList groupList, Vector3 position, Quaternion rotation, Vector3 scale, Transform parent, Mesh mesh, Material material)
	{
		bool result = false;
		bool flag = mesh == null;
		bool result2;
		if (flag)
		{
			result2 = result;
		}
		else
		{
			Matrix4x4 m = Matrix4x4.TRS(position, rotation, scale);
			// When the given parent differs from the list's parent, the TRS is composed with that
			// parent's local-to-world (identity for null) and groupList.Parent's world-to-local;
			// e.g. a null parent gives m = Parent.worldToLocalMatrix * TRS.
			bool flag2 = parent != groupList.Parent;
			if (flag2)
			{
				m = groupList.Parent.worldToLocalMatrix * (parent != null ? parent.localToWorldMatrix : Matrix4x4.identity) * m;
			}
			MeshRenderer meshRenderer = null;
			// Groups are matched by material only; the parent argument matters only when a new
			// group is created.
			MeshCombiner.CombineGroup group = groupList.GetGroup(material, groupList.Parent);
			group.ListGameobjectDatas.Add(new MeshCombiner.GameobjectDatas
			{
				Position = position,
				Mesh = mesh,
				LocalToWorldMatrix = m,
				MeshRenderer = meshRenderer,
				Transform = null
			});
			// TotalTris grows by the index count, three per triangle, not by the triangle count.
			group.TotalTris += mesh.triangles.Length;
			group.TotalVerts += mesh.vertices.Length;
			result = true;
			result2 = result;
		}
		return result2;
	}

	/// <summary>
	/// Collects each active MeshFilter under source that has a MeshRenderer, grouping by the
	/// renderer's sharedMaterial and storing a world TRS built from position, rotation and
	/// lossyScale.
	/// </summary>
	public static void AddMeshesToCombineList(MeshCombiner.CombineGroupList groupList, Transform source)
	{
		// Called without includeInactive, so filters on inactive objects are not returned; the
		// activeInHierarchy test below applies the same rule.
		MeshFilter[] componentsInChildren = source.GetComponentsInChildren<MeshFilter>();
		for (int i = 0; i < componentsInChildren.Length; i++)
		{
			MeshFilter meshFilter = componentsInChildren[i];
			MeshRenderer component = meshFilter.GetComponent<MeshRenderer>();
			bool flag = component == null;
			if (flag)
			{
				continue;
			}
			bool activeInHierarchy = meshFilter.gameObject.activeInHierarchy;
			if (activeInHierarchy)
			{
				Material material = component.sharedMaterial;
				MeshCombiner.CombineGroup group = groupList.GetGroup(material, groupList.Parent);
				group.ListGameobjectDatas.Add(new MeshCombiner.GameobjectDatas
				{
					Position = meshFilter.transform.position,
					Mesh = meshFilter.sharedMesh,
					LocalToWorldMatrix = Matrix4x4.TRS(meshFilter.transform.position, meshFilter.transform.rotation, meshFilter.transform.lossyScale),
					MeshRenderer = component,
					Transform = meshFilter.transform
				});
				group.TotalTris += meshFilter.sharedMesh.triangles.Length;
				group.TotalVerts += meshFilter.sharedMesh.vertices.Length;
			}
		}
	}

	/// <summary>
	/// With DestroyRenderersAfterCombine set, each recorded MeshRenderer and MeshFilter is
	/// destroyed; otherwise each renderer is enabled only if KeepRenderersEnabledAfterCombine is
	/// set. Only groups still in listGroups are visited, and Thread_GenerateOutputs removes each
	/// group once its outputs are built.
	/// </summary>
	public void DestroyCombinedMeshes(MeshCombiner.CombineGroupList groupList)
	{
		for (int i = 0; i < groupList.listGroups.Count; i++)
		{
			MeshCombiner.CombineGroup combineGroup = groupList.listGroups[i];
			for (int j = 0; j < combineGroup.ListGameobjectDatas.Count; j++)
			{
				MeshCombiner.GameobjectDatas gameobjectDatas = combineGroup.ListGameobjectDatas[j];
				bool flag = gameobjectDatas.MeshRenderer != null && groupList.flagCheck(MeshCombiner.CombineFlags.DestroyRenderersAfterCombine);
				if (flag)
				{
					UnityEngine.Object.Destroy(gameobjectDatas.MeshRenderer);
				}
				else if (gameobjectDatas.MeshRenderer != null)
				{
					gameobjectDatas.MeshRenderer.enabled = groupList.flagCheck(MeshCombiner.CombineFlags.KeepRenderersEnabledAfterCombine);
				}
				// Only entries from AddMeshesToCombineList carry a Transform, so only their
				// MeshFilters can be destroyed here.
				if (gameobjectDatas.Transform != null)
				{
					MeshFilter component = gameobjectDatas.Transform.gameObject.GetComponent<MeshFilter>();
					bool flag2 = component != null && groupList.flagCheck(MeshCombiner.CombineFlags.DestroyRenderersAfterCombine);
					if (flag2)
					{
						UnityEngine.Object.Destroy(component);
					}
				}
			}
		}
	}

	public virtual void HandleMeshFilter(MeshFilter meshFilter, MeshCombiner.CombineGroupList groupList)
	{
	}

	public virtual bool BeginNewOutput_Threaded(MeshCombiner.MeshCombineOutput output, int vertsNext)
	{
		return true;
	}

	/// <summary>
	/// Runs on the worker before MeshDatas is built, so reordering ListGameobjectDatas here sets
	/// the order in which meshes are packed into outputs.
	/// </summary>
	public virtual void SortCombineGroup(MeshCombiner.CombineGroup group)
	{
	}

	/// <summary>
	/// Called on the worker after the output's arrays are assigned and Done is set.
	/// </summary>
	public virtual void OutputDone_Threaded(MeshCombiner.MeshCombineOutput output, MeshCombiner.CombineGroupList groupList)
	{
	}

	public virtual void OutputDoneMeshDataSet(MeshCombiner.MeshCombineOutput output, MeshCombiner.CombineGroupList groupList)
	{
	}

	/// <summary>
	/// The returned value fills any UV channel that a mesh lacks or holds for fewer entries than
	/// its vertices; listIndex is the output's position in group.ListOutput.
	/// </summary>
	public virtual Vector2 GetDefaultUv_Threaded(MeshCombiner.MeshCombineOutput output, int listIndex)
	{
		return default(Vector2);
	}

	/// <summary>
	/// The new output inherits the group's parent and stored world-to-local matrix; its counts
	/// start at zero and grow as Thread_CombineMeshes assigns meshes to it.
	/// </summary>
	public static MeshCombiner.MeshCombineOutput AddNewMeshHolder(MeshCombiner.CombineGroup group)
	{
		MeshCombiner.MeshCombineOutput meshCombineOutput = new MeshCombiner.MeshCombineOutput();
		meshCombineOutput.ParentTransform = group.ParentTransform;
		meshCombineOutput.W2l = group.ParentW2l;
		meshCombineOutput.ListMeshIndexesToCombine = new List<int>();
		group.ListOutput.Add(meshCombineOutput);
		return meshCombineOutput;
	}

	/// <summary>
	/// Main thread: the output's arrays become a Mesh, shown by a new child of the output's parent
	/// (the vertices are already in that parent's space) with the group's material.
	/// </summary>
	public static void InstantiateMeshOutput(MeshCombiner.MeshCombineOutput output, MeshCombiner.CombineGroup group)
	{
		Mesh mesh = new Mesh();
		mesh.vertices = output.Verts;
		mesh.normals = output.Normals;
		// Tangents and colours stay unset when no source mesh had them, because their arrays were
		// never allocated.
		if (output.Tangents != null)
		{
			mesh.tangents = output.Tangents;
		}
		if (output.Colors != null)
		{
			mesh.colors32 = output.Colors;
		}
		mesh.uv = output.Uv1;
		mesh.uv2 = output.Uv2;
		mesh.uv3 = output.Uv3;
		mesh.uv4 = output.Uv4;
		mesh.uv5 = output.Uv5;
		// Triangles are assigned after vertices because Unity checks the indices against the
		// current vertex count.
		mesh.triangles = output.Tris;
		// Bounds come from the points gathered while merging instead of being recalculated from
		// the vertices.
		mesh.bounds = output.boundsCalculator.GetBounds();
		output.GeneratedMesh = mesh;
		GameObject gameObject = new GameObject("CombinedMesh");
		// worldPositionStays is false, so the child keeps an identity local transform and adds no
		// offset of its own.
		gameObject.transform.SetParent(output.ParentTransform, false);
		gameObject.AddComponent<MeshFilter>().sharedMesh = mesh;
		gameObject.AddComponent<MeshRenderer>().sharedMaterial = group.Material;
	}

	/// <summary>
	/// Worker entry for one job: builds the outputs of the active job's group, then sleeps in 1 ms
	/// steps until the list's groups have all been removed, so the job does not return while other
	/// groups of the same list are pending.
	/// </summary>
	public static void ThreadFunc_Combine(object groupListObj)
	{
		MeshCombiner.CombineGroupList combineGroupList = groupListObj as MeshCombiner.CombineGroupList;
		MeshCombiner meshCombiner = combineGroupList.meshCombiner;
		MeshCombiner.Thread_GenerateOutputs(meshCombiner.jobQueue.activeJob.group, combineGroupList);
		while (combineGroupList.listGroups.Count > 0)
		{
			Thread.Sleep(1);
		}
	}

	/// <summary>
	/// After partitioning, each output that received meshes gets fresh arrays sized from the counts
	/// gathered during partitioning, and each mesh is written at a running vertex offset.
	/// </summary>
	private static void Thread_GenerateOutputs(MeshCombiner.CombineGroup group, MeshCombiner.CombineGroupList combineGroupList)
	{
		MeshCombiner.Thread_CombineMeshes(group, combineGroupList);
		for (int i = 0; i < group.ListOutput.Count; i++)
		{
			MeshCombiner.MeshCombineOutput meshCombineOutput = group.ListOutput[i];
			bool flag = meshCombineOutput.ListMeshIndexesToCombine.Count > 0;
			if (flag)
			{
				Vector3[] array = new Vector3[meshCombineOutput.VertexCount];
				Vector3[] array2 = new Vector3[meshCombineOutput.VertexCount];
				// Colour and tangent arrays exist only when at least one mesh in the output had
				// that data; otherwise they stay null.
				Color32[] array3 = null;
				bool hasColors = meshCombineOutput.HasColors;
				if (hasColors)
				{
					array3 = new Color32[meshCombineOutput.VertexCount];
				}
				Vector4[] array4 = null;
				bool hasTangents = meshCombineOutput.HasTangents;
				if (hasTangents)
				{
					array4 = new Vector4[meshCombineOutput.VertexCount];
				}
				Vector2[] array5 = new Vector2[meshCombineOutput.VertexCount];
				Vector2[] array6 = new Vector2[meshCombineOutput.VertexCount];
				Vector2[] array7 = new Vector2[meshCombineOutput.VertexCount];
				Vector2[] array8 = new Vector2[meshCombineOutput.VertexCount];
				Vector2[] array9 = new Vector2[meshCombineOutput.VertexCount];
				int[] array11 = new int[meshCombineOutput.TriangleIndiceCount];
				int listIndex = i;
				Vector2 defaultUv = combineGroupList.meshCombiner.GetDefaultUv_Threaded(meshCombineOutput, listIndex);
				int vertexCount = 0;
				int triCount = 0;
				// Reset so the bounds cover only this output's transformed vertices.
				meshCombineOutput.boundsCalculator.ResetBounds();
				for (int j = 0; j < meshCombineOutput.ListMeshIndexesToCombine.Count; j++)
				{
					int num2 = meshCombineOutput.ListMeshIndexesToCombine[j];
					MeshCombiner.MeshData meshData = group.MeshDatas[num2];
					// Composes the output's world-to-local with the mesh's stored matrix, so
					// vertices and normals land in the output parent's space.
					Matrix4x4 matrix = meshCombineOutput.W2l * meshData.L2w;
					// Normals are used only when they cover every vertex; otherwise that mesh's
					// normals are written as zero vectors.
					bool hasNormals = meshData.Normals != null && meshData.Normals.Length >= meshData.VertexCount;
					for (int k = 0; k < meshData.VertexCount; k++)
					{
						Vector3 vector = matrix.MultiplyPoint3x4(meshData.Vertices[k]);
						array[k + vertexCount] = vector;
						// MultiplyVector ignores translation, and normalizing removes the length
						// change from scale.
						array2[k + vertexCount] = (hasNormals ? matrix.MultiplyVector(meshData.Normals[k]).normalized : Vector3.zero);
						meshCombineOutput.boundsCalculator.AddPoint(vector);
					}
					if (array3 != null)
					{
						// Missing colours become transparent black and missing tangents (1,0,0,1),
						// so every vertex slot gets a value.
						MeshCombiner.CopyArrayOrFill<Color32>(meshData.Colors, array3, meshData.VertexCount, vertexCount, new Color32(0, 0, 0, 0));
					}
					if (array4 != null)
					{
						MeshCombiner.CopyArrayOrFill<Vector4>(meshData.Tangents, array4, meshData.VertexCount, vertexCount, new Vector4(1f, 0f, 0f, 1f));
					}
					MeshCombiner.CheckUvExists(meshCombineOutput, meshData.Uv1, meshData.VertexCount, 0);
					MeshCombiner.CopyArrayOrFill<Vector2>(meshData.Uv1, array5, meshData.VertexCount, vertexCount, defaultUv);
					MeshCombiner.CheckUvExists(meshCombineOutput, meshData.Uv2, meshData.VertexCount, 1);
					MeshCombiner.CopyArrayOrFill<Vector2>(meshData.Uv2, array6, meshData.VertexCount, vertexCount, defaultUv);
					MeshCombiner.CheckUvExists(meshCombineOutput, meshData.Uv3, meshData.VertexCount, 2);
					MeshCombiner.CopyArrayOrFill<Vector2>(meshData.Uv3, array7, meshData.VertexCount, vertexCount, defaultUv);
					MeshCombiner.CheckUvExists(meshCombineOutput, meshData.Uv4, meshData.VertexCount, 3);
					MeshCombiner.CopyArrayOrFill<Vector2>(meshData.Uv4, array8, meshData.VertexCount, vertexCount, defaultUv);
					MeshCombiner.CheckUvExists(meshCombineOutput, meshData.Uv5, meshData.VertexCount, 4);
					MeshCombiner.CopyArrayOrFill<Vector2>(meshData.Uv5, array9, meshData.VertexCount, vertexCount, defaultUv);
					// Indices are shifted by the vertices already written; e.g. after a first mesh
					// of 4 vertices and 6 indices, a second mesh's 0,1,2 land in slots 6 to 8 as
					// 4,5,6.
					for (int m = 0; m < meshData.Tris.Length; m++)
					{
						array11[m + triCount] = meshData.Tris[m] + vertexCount;
					}
					vertexCount += meshData.VertexCount;
					triCount += meshData.Tris.Length;
				}
				meshCombineOutput.Verts = array;
				meshCombineOutput.Normals = array2;
				meshCombineOutput.Tangents = array4;
				meshCombineOutput.Colors = array3;
				meshCombineOutput.Uv1 = array5;
				meshCombineOutput.Uv2 = array6;
				meshCombineOutput.Uv3 = array7;
				meshCombineOutput.Uv4 = array8;
				meshCombineOutput.Uv5 = array9;
				meshCombineOutput.Tris = array11;
				// Done is set before the hook runs, so OutputDone_Threaded sees a complete output.
				meshCombineOutput.Done = true;
				combineGroupList.meshCombiner.OutputDone_Threaded(meshCombineOutput, combineGroupList);
			}
		}
		// Removal is locked on the list object; ThreadFunc_Combine polls listGroups.Count and
		// returns once the last group is gone.
		lock (combineGroupList)
		{
			combineGroupList.listGroups.Remove(group);
		}
	}

	/// <summary>
	/// Sets bit index of output.HasUv (index 2 sets 4) if any of the first min(uvs.Length, vCount)
	/// UVs has an absolute x above 42420, stopping at the first hit; bits accumulate across meshes
	/// and are not cleared here.
	/// </summary>
	private static void CheckUvExists(MeshCombiner.MeshCombineOutput output, Vector2[] uvs, int vCount, int index)
	{
		int num = Math.Min(uvs.Length, vCount);
		for (int i = 0; i < num; i++)
		{
			bool flag = Math.Abs(uvs[i].x) > 42420f;
			if (flag)
			{
				output.HasUv |= 1 << index;
				break;
			}
		}
	}

	/// <summary>
	/// Writes max elements from offsetNewArr on: a straight copy when oldArr holds at least max,
	/// else max copies of defaultValue; e.g. max 4 with a 3-element oldArr fills all 4 slots with
	/// the default. newArr must have room for offsetNewArr + max.
	/// </summary>
	private static void CopyArrayOrFill<T>(T[] oldArr, T[] newArr, int max, int offsetNewArr, T defaultValue) where T : struct
	{
		if (oldArr == null || oldArr.Length < max)
		{
			for (int i = 0; i < max; i++)
			{
				newArr[i + offsetNewArr] = defaultValue;
			}
		}
		else
		{
			Array.Copy(oldArr, 0, newArr, offsetNewArr, max);
		}
	}

	/// <summary>
	/// After the Globals.Sleep call this returns at once if the group already has outputs;
	/// otherwise it snapshots each mesh's arrays into MeshDatas in ListGameobjectDatas order and
	/// packs them greedily into outputs.
	/// </summary>
	private static void Thread_CombineMeshes(MeshCombiner.CombineGroup group, MeshCombiner.CombineGroupList combineGroupList)
	{
		// lastFrameTime is passed by reference, so Globals.Sleep can update the active job's
		// timing value.
		Globals.Sleep(ref combineGroupList.meshCombiner.jobQueue.activeJob.lastFrameTime, combineGroupList.meshCombiner.fractionOfDeltaTimeAllowed, combineGroupList.meshCombiner.minSecondsPerFrame);
		bool flag = group.ListOutput.Count == 0;
		if (!flag)
		{
			return;
		}
		combineGroupList.meshCombiner.SortCombineGroup(group);
		group.Init(group.ListGameobjectDatas.Count);
		for (int i = 0; i < group.ListGameobjectDatas.Count; i++)
		{
			MeshCombiner.GameobjectDatas gameobjectDatas = group.ListGameobjectDatas[i];
			Mesh mesh = gameobjectDatas.Mesh;
			group.MeshDatas[i] = new MeshCombiner.MeshData
			{
				Mesh = mesh,
				bounds = mesh.bounds,
				Tris = mesh.triangles,
				Vertices = mesh.vertices,
				Normals = mesh.normals,
				Colors = mesh.colors32,
				Tangents = mesh.tangents,
				Uv1 = mesh.uv,
				Uv2 = mesh.uv2,
				Uv3 = mesh.uv3,
				Uv4 = mesh.uv4,
				Uv5 = mesh.uv5,
				VertexCount = mesh.vertexCount,
				L2w = gameobjectDatas.LocalToWorldMatrix
			};
		}
		combineGroupList.totalVertsAllGroups += group.TotalVerts;
		MeshCombiner.MeshCombineOutput meshCombineOutput = MeshCombiner.AddNewMeshHolder(group);
		for (int num2 = 0; num2 < group.MeshDatas.Length; num2++)
		{
			MeshCombiner.MeshData item = group.MeshDatas[num2];
			// A new output starts when the current one already holds a mesh and adding the next
			// would reach 65000 vertices; e.g. 40000 plus 30000 opens a new output, while a lone
			// 70000-vertex mesh still fills one output by itself.
			bool flag7 = meshCombineOutput.ListMeshIndexesToCombine.Count > 0 && item.VertexCount + meshCombineOutput.VertexCount >= 65000;
			if (flag7)
			{
				meshCombineOutput = MeshCombiner.AddNewMeshHolder(group);
			}
			meshCombineOutput.ListMeshIndexesToCombine.Add(num2);
			meshCombineOutput.VertexCount += item.VertexCount;
			meshCombineOutput.TriangleIndiceCount += item.Tris.Length;
			// HasColors and HasTangents are OR'd, so one mesh with that data makes the whole
			// output allocate the channel.
			meshCombineOutput.HasColors |= item.Colors != null && item.Colors.Length > 0;
			meshCombineOutput.HasTangents |= item.Tangents != null && item.Tangents.Length > 0;
		}
	}

	[NonSerialized]
	protected int CombineGroupIdCounter;

	/// <summary>
	/// Passed with minSecondsPerFrame to Globals.Sleep at the start of each group's combine.
	/// </summary>
	public float fractionOfDeltaTimeAllowed;

	public float minSecondsPerFrame;

	public float maxSecondsPerFrame;

	protected JobQueue jobQueue;

	public bool editorCombineEverythingBelow;

	/// <summary>
	/// Bit values combined in CombineGroupList.flags, where flagCheck and flagSet treat them as a
	/// mask.
	/// </summary>
	public enum CombineFlags
	{
		None = 0,
		Dummy = 1,
		Done = 2,
		IncludeInactiveMeshes = 4,
		IncludeColor = 8,
		KeepRenderersEnabledAfterCombine = 16,
		DestroyRenderersAfterCombine = 32
	}

	/// <summary>
	/// Snapshot of one source mesh's arrays and its stored matrix, read once in
	/// Thread_CombineMeshes so merging works from plain arrays.
	/// </summary>
	public struct MeshData
	{
		public Mesh Mesh;

		public Bounds bounds;

		public int[] Tris;

		public Vector3[] Vertices;

		public Vector3[] Normals;

		public Color32[] Colors;

		public Vector4[] Tangents;

		public Vector2[] Uv1;

		public Vector2[] Uv2;

		public Vector2[] Uv3;

		public Vector2[] Uv4;

		public Vector2[] Uv5;

		public int VertexCount;

		public Matrix4x4 L2w;
	}

	/// <summary>
	/// Shared between caller and worker: workers remove groups from listGroups under a lock on this
	/// object, and an empty listGroups ends ThreadFunc_Combine's wait.
	/// </summary>
	public class CombineGroupList
	{
		public CombineGroupList()
		{
			this.listGroups = new List<MeshCombiner.CombineGroup>();
		}

		/// <summary>
		/// True when any bit of flag is set, so a combined mask passes if just one of its bits is
		/// on.
		/// </summary>
		public bool flagCheck(MeshCombiner.CombineFlags flag)
		{
			return (this.flags & flag) != MeshCombiner.CombineFlags.None;
		}

		public bool Done
		{
			get
			{
				return this.flagCheck(MeshCombiner.CombineFlags.Done);
			}
			set
			{
				this.flagSet(MeshCombiner.CombineFlags.Done, value);
			}
		}

		public void flagSet(MeshCombiner.CombineFlags flag, bool enable)
		{
			if (enable)
			{
				this.flags |= flag;
			}
			else
			{
				this.flags &= ~flag;
			}
		}

		/// <summary>
		/// Returns the first group whose Material equals material; otherwise creates one bound to
		/// parent and stores parent's current worldToLocalMatrix, which later moves of parent do
		/// not change.
		/// </summary>
		public MeshCombiner.CombineGroup GetGroup(Material material, Transform parent)
		{
			for (int i = 0; i < this.listGroups.Count; i++)
			{
				MeshCombiner.CombineGroup combineGroup = this.listGroups[i];
				if (material == combineGroup.Material)
				{
					return combineGroup;
				}
			}
			MeshCombiner.CombineGroup combineGroup2 = new MeshCombiner.CombineGroup();
			combineGroup2.Material = material;
			combineGroup2.ParentTransform = parent;
			combineGroup2.ParentW2l = parent.worldToLocalMatrix;
			combineGroup2.ListGameobjectDatas = new List<MeshCombiner.GameobjectDatas>();
			combineGroup2.ListOutput = new List<MeshCombiner.MeshCombineOutput>();
			this.listGroups.Add(combineGroup2);
			return combineGroup2;
		}

		public List<MeshCombiner.CombineGroup> listGroups;

		public Transform Parent;

		public int Id;

		public int totalVertsAllGroups;

		public MeshCombiner meshCombiner;

		public MeshCombiner.CombineFlags flags;
	}

	/// <summary>
	/// One merged mesh in progress: counts and flags are filled during partitioning, the arrays on
	/// the worker, and GeneratedMesh by InstantiateMeshOutput.
	/// </summary>
	public class MeshCombineOutput
	{
		public Matrix4x4 W2l;

		public Transform ParentTransform;

		public int VertexCount;

		public int TriangleIndiceCount;

		public Mesh GeneratedMesh;

		public List<int> ListMeshIndexesToCombine;

		public bool HasColors;

		public bool HasTangents;

		/// <summary>
		/// Bitmask of UV channels, bit i for channel i, set by CheckUvExists.
		/// </summary>
		public int HasUv;

		public Math3D.BoundsCalculator boundsCalculator;

		public Vector3[] Verts;

		public Vector3[] Normals;

		public Vector4[] Tangents;

		public Color32[] Colors;

		public Vector2[] Uv1;

		public Vector2[] Uv2;

		public Vector2[] Uv3;

		public Vector2[] Uv4;

		public Vector2[] Uv5;

		public int[] Tris;

		public bool Done;
	}

	public class CombineGroup
	{
		public void Init(int countMeshes)
		{
			this.MeshDatas = new MeshCombiner.MeshData[countMeshes];
		}

		public Material Material;

		public List<MeshCombiner.GameobjectDatas> ListGameobjectDatas;

		/// <summary>
		/// Index count, three per triangle.
		/// </summary>
		public int TotalTris;

		public int TotalVerts;

		public MeshCombiner.MeshData[] MeshDatas;

		public List<MeshCombiner.MeshCombineOutput> ListOutput;

		public Transform ParentTransform;

		public Matrix4x4 ParentW2l;

		public byte FirstOneIsParent;
	}

	/// <summary>
	/// One queued source mesh; MeshRenderer and Transform are null for meshes added through
	/// AddMeshToCombineList.
	/// </summary>
	public class GameobjectDatas
	{
		public Vector3 Position;

		public Mesh Mesh;

		public MeshRenderer MeshRenderer;

		public Transform Transform;

		public Matrix4x4 LocalToWorldMatrix;
	}
}

using UnityEngine;

// Token: 0x020001C4 RID: 452
public class MeshCombinerFenvaza : MeshCombiner
{
	// Token: 0x06000C63 RID: 3171 RVA: 0x000D7C99 File Offset: 0x000D5E99
	protected override void _Awake()
	{
	}

	// Token: 0x06000C64 RID: 3172 RVA: 0x000D7CA4 File Offset: 0x000D5EA4
	public static bool AddMeshToCombineList(Vector3 position, Quaternion rotation, Vector3 scale, BlockPromise blockPromise, MeshFilter meshFilter, MeshRenderer meshRenderer)
	{
		return false;
	}

	/// <summary>
	/// Combines every mesh below this object, grouped by material.
	/// </summary>
	public void Combine()
	{
		MeshCombiner.CombineGroupList groupList = new MeshCombiner.CombineGroupList();
		groupList.Parent = base.transform;
		MeshCombiner.AddMeshesToCombineList(groupList, base.transform);
		base.CombineMeshes(groupList);
	}

	// Token: 0x06000C65 RID: 3173 RVA: 0x000D7CA8 File Offset: 0x000D5EA8
	public override void HandleMeshFilter(MeshFilter meshFilter, MeshCombiner.CombineGroupList groupList)
	{
	}

	// Token: 0x06000C66 RID: 3174 RVA: 0x000D7CAA File Offset: 0x000D5EAA
	public override bool BeginNewOutput_Threaded(MeshCombiner.MeshCombineOutput output, int vertsNext)
	{
		// 65535 is the largest vertex count addressable with 16-bit indices. Every path returns
		// true. The base call is reached only when the output is empty and vertsNext is exactly
		// 65535.
		if (output.VertexCount + vertsNext > 65535)
		{
			return true;
		}
		if (vertsNext < 65535)
		{
			return true;
		}
		base.BeginNewOutput_Threaded(output, vertsNext);
		return true;
	}
}

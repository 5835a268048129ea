/*
 * A JobQueue job that holds a character renderer, a LOD group index, an array of mesh infos, a
 * runtime texture atlaser and a flag for discarding atlas contents when full. CreateExtraData
 * returns null, and subclasses can override it and DrawTextureToAtlas.
 */
using UnityEngine;

public class AtlasTextures : JobQueue.JobBase
{
	protected virtual object CreateExtraData()
	{
		return null;
	}

	protected virtual void DrawTextureToAtlas()
	{
	}

	public AtlasTextures(CharacterRenderer characterRenderer, int lodGroupIndex, CombineSkinnedMeshes.MeshInfo[] meshInfos, RuntimeTextureAtlaser runtimeTextureAtlaser, bool discardAtlasContentsIfFull = false)
	{
	}

	public override JobQueue.JobBase.UPDATE_STATUS Update(JobQueue jobQueue) => default(JobQueue.JobBase.UPDATE_STATUS);

	protected readonly CharacterRenderer characterRenderer;

	protected readonly int lodGroupIndex;

	public readonly CombineSkinnedMeshes.MeshInfo[] meshInfos;

	protected readonly RuntimeTextureAtlaser runtimeTextureAtlaser;

	protected readonly bool discardAtlasContentsIfFull;
}

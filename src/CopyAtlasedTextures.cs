/*
 * A JobQueue job that takes a character renderer, a LOD group index, an AtlasTextures job and an
 * array of destination mesh infos. Its Update returns the default UPDATE_STATUS.
 */
using UnityEngine;

public class CopyAtlasedTextures : JobQueue.JobBase
{
	public CopyAtlasedTextures(CharacterRenderer characterRenderer, int lodGroupIndex, AtlasTextures atlasTexturesJob, CombineSkinnedMeshes.MeshInfo[] destinationMeshInfos)
	{
	}

	public override JobQueue.JobBase.UPDATE_STATUS Update(JobQueue jobQueue) => default(JobQueue.JobBase.UPDATE_STATUS);

	protected readonly CharacterRenderer characterRenderer;

	protected readonly int lodGroupIndex;

	private readonly AtlasTextures atlasTexturesJob;

	private readonly CombineSkinnedMeshes.MeshInfo[] destinationMeshInfos;
}

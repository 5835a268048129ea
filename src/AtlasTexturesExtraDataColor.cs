/*
 * An AtlasTextures job that passes every constructor argument unchanged to the base and overrides
 * only DrawTextureToAtlas, here with an empty body.
 */
using UnityEngine;

public class AtlasTexturesExtraDataColor : AtlasTextures
{
	public AtlasTexturesExtraDataColor(CharacterRenderer characterRenderer, int lodGroupIndex, CombineSkinnedMeshes.MeshInfo[] meshInfos, RuntimeTextureAtlaser runtimeTextureAtlaser, bool discardAtlasContentsIfFull = false)
		: base(characterRenderer, lodGroupIndex, meshInfos, runtimeTextureAtlaser, discardAtlasContentsIfFull)
	{
	}

	protected override void DrawTextureToAtlas()
	{
	}
}

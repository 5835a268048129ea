/*
 * Keeps block templates in a public list and a private available list; as written, the lookups
 * return null and both build methods do nothing.
 */
using System.Collections.Generic;

public class InGameBlockGroupInfo
{
	public List<BlockInfo.BlockTemplate> AllBlocks;

	private List<BlockInfo.BlockTemplate> BlocksAvailable;

	public void BuildBlocksDictionary(MissionListing mission)
	{
	}

	public BlockInfo.BlockTemplate GetNextBlockByDifficulty(Enums.BlockDifficulty difficulty)
	{
		return null;
	}

	public BlockInfo.BlockTemplate GetNextBlockByType(Enums.BlockType type)
	{
		return null;
	}

	public void BuildAvailableBlock()
	{
	}
}

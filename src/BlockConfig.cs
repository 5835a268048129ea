/*
 * A ScriptableObject asset that holds an ID and a list of block entries.
 */
using System.Collections.Generic;
using UnityEngine;

public class BlockConfig : ScriptableObject
{
    public string ID;
    public List<BlockConfigInfo> AllBlocks;

    public void AddBlock(string[] data)
    {
    }
}

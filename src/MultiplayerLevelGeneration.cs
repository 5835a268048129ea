/*
 * Picks rows block identifiers at random from the multiplayer set. That set is found on the first
 * call by scanning the enum names, then cached.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Builds multiplayer arenas from the multiplayer blocks (the "_M_" block identifiers).
/// </summary>
public static partial class MultiplayerLevelGeneration
{
    private static Enums.BlockIdentifier[] multiplayerBlocks;

    public static Enums.BlockIdentifier[] GenerateArena(int rows)
    {
        if (multiplayerBlocks == null)
        {
            var blocks = new List<Enums.BlockIdentifier>();
            foreach (Enums.BlockIdentifier block in Enum.GetValues(typeof(Enums.BlockIdentifier)))
                if (block.ToString().Contains("_M_"))
                    blocks.Add(block);
            multiplayerBlocks = blocks.ToArray();
        }
        // Each row is drawn on its own, so blocks may repeat; rows of 0 gives an empty array.
        var arena = new Enums.BlockIdentifier[rows];
        for (int i = 0; i < rows; i++)
            arena[i] = multiplayerBlocks[UnityEngine.Random.Range(0, multiplayerBlocks.Length)];
        return arena;
    }
}

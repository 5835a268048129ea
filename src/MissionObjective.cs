/*
 * Holds one mission objective: its type, target amount, running progress and three checkpoints
 * that map progress to a block difficulty. UpdateData fills it from a parsed table row, and
 * CurrentDifficulty reads the checkpoints against progress.
 */
using UnityEngine;
using System;

[Serializable]
public class MissionObjective : ScriptableObject
{
    public MissionObjectiveType ObjectiveType;
    public float Target;

    public ObjectiveProgress Checkpoint1;
    public ObjectiveProgress Checkpoint2;
    public ObjectiveProgress Checkpoint3;
    
    public float progress;

    /// <summary>
    /// Picks a difficulty from progress thresholds. With Checkpoint2 at 10 and Checkpoint3 at 20,
    /// progress 5 gives Checkpoint1, 15 gives Checkpoint2 and 20 gives Checkpoint3.
    /// Checkpoint1.Target is not read here.
    /// </summary>
    public Enums.BlockDifficulty CurrentDifficulty()
    {
        if (progress < Checkpoint2.Target)
            return Checkpoint1.Difficulty;
        
        if(progress < Checkpoint3.Target)
            return Checkpoint2.Difficulty;
        
        return Checkpoint3.Difficulty;
    }

    public void UpdateData(string[] data)
    {
        // Column 0 is not read here.
        ObjectiveType = (MissionObjectiveType)int.Parse(data[1]);
        Target = float.Parse(data[2]);

        Checkpoint1.Difficulty = (Enums.BlockDifficulty)int.Parse(data[3]);
        Checkpoint1.Target = float.Parse(data[4]);
        
        Checkpoint2.Difficulty = (Enums.BlockDifficulty)int.Parse(data[5]);
        // Column 6 overrides the difficulty from column 5 when it parses as a BlockDifficulty name
        // or number, and column 7 sets the target only when it parses; otherwise the earlier
        // values stay.
        if (Enum.TryParse(data[6], out Enums.BlockDifficulty difficulty))
            Checkpoint2.Difficulty = difficulty;
        // This local progress shadows the field, which UpdateData leaves unchanged.
        if (float.TryParse(data[7], out float progress))
            Checkpoint2.Target = progress;

        Checkpoint3.Difficulty = (Enums.BlockDifficulty)int.Parse(data[8]);
        if (Enum.TryParse(data[9], out Enums.BlockDifficulty difficulty2))
            Checkpoint3.Difficulty = difficulty2;
        if (float.TryParse(data[10], out float progress2))
            Checkpoint3.Target = progress2;
    }
}

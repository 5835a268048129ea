using System;
using UnityEngine;

/// <summary>
/// One mission loaded from a spreadsheet row, with a separate pool of objective IDs for each star.
/// </summary>
public class MissionListing : ScriptableObject
{
    public string ID;
    
    public string[] ObjectiveIDs_Star1;
    public string[] ObjectiveIDs_Star2;
    public string[] ObjectiveIDs_Star3;
    
    public string UnlockedBy;
    public UnlockMethod UnlockMethod;
    public string ImageName;
    public string TitleKey;
    public string DescriptionKey;
    public int RewardQuantity;
    // Item given instead of RewardQuantity coins when above 0.
    public int unlock_item;
    
    public string BlockGroupID;
    public string BGM_Name;
    public int Order;
    
    public string Set;
    public Enums.Site MainTheme;
    public string BossInfo;

    /// <summary>
    /// Random.Range with int arguments excludes the upper bound, so any index from 0 to Length - 1
    /// can be picked.
    /// </summary>
    public string GetRandomObjective_Star1()
    {
        int index = UnityEngine.Random.Range(0, ObjectiveIDs_Star1.Length);
        return ObjectiveIDs_Star1[index];
    }
    
    public string GetRandomObjective_Star2()
    {
        int index = UnityEngine.Random.Range(0, ObjectiveIDs_Star2.Length);
        return ObjectiveIDs_Star2[index];
    }
    
    public string GetRandomObjective_Star3()
    {
        int index = UnityEngine.Random.Range(0, ObjectiveIDs_Star3.Length);
        return ObjectiveIDs_Star3[index];
    }

    /// <summary>
    /// Columns are read by fixed position, and columns 6 to 8 and 13 to 16 are skipped; column 4
    /// is the UnlockMethod, by name or number. The row
    /// needs at least 23 columns, and int.Parse throws on a non-numeric value in columns 12, 19 or
    /// 21.
    /// </summary>
    public void UpdateData(string[] data)
    {
        ID = data[0];
        
        // Split keeps empty entries, so "a,,b" gives three IDs, one of them empty. Each pool
        // always has at least one entry.
        ObjectiveIDs_Star1 = data[1].Split(',');
        ObjectiveIDs_Star2 = data[2].Split(',');
        ObjectiveIDs_Star3 = data[3].Split(',');
        
        UnlockMethod = (UnlockMethod)Enum.Parse(typeof(UnlockMethod), data[4]);
        UnlockedBy = data[5];
        
        ImageName = data[9];
        TitleKey = data[10];
        DescriptionKey = data[11];
        RewardQuantity = int.Parse(data[12]);
        
        BlockGroupID = data[17];
        BGM_Name = data[18];
        Order = int.Parse(data[19]);
        
        Set = data[20];
        MainTheme = (Enums.Site)int.Parse(data[21]);
        BossInfo = data[22];
    }
}

/*
 * Two save layouts: V1 keeps missions and coins, and V2 adds default values, a first-play flag and
 * total play time.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class GameSaveLocale_V1
{
    public List<MissionSaveData> AllMission; 
    public int Coin;
}

[System.Serializable]
public class GameSaveLocale_V2
{
    public List<MissionSaveData_V2> AllMission = new List<MissionSaveData_V2>();
    public int Coin;
    public bool isFirstTimePlaying = true;
    /// <summary>
    /// Milliseconds, summed at each save.
    /// </summary>
    public double TotalPlayTime;
    /// <summary>
    /// Not serialized, so it takes the current UTC time when the object is constructed and is not
    /// read back from a save.
    /// </summary>
    [System.NonSerialized]
    public System.DateTime LastTimeEnterGame = System.DateTime.UtcNow;
}

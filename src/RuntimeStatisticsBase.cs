/*
 * Holds run statistics keyed by RUNTIMESTAT, with instance methods and static counterparts to add,
 * set, read and reset a value, plus a game state and a cleaner status.
 */
using Prirarix;
using Prirarix.Base;
using UnityEngine;

public class RuntimeStatisticsBase
{
    public GAMESTATE GameState;

    public RunValueCleanerStatus cleanerStatus = RunValueCleanerStatus.None;

    /// <summary>
    /// None is the starting value of cleanerStatus.
    /// </summary>
    public enum RunValueCleanerStatus
    {
        None,
        Ongoing,
        Done
    }

    /// <summary>
    /// With value left at its default of 1, a call adds one to the stat.
    /// </summary>
    public void AddValue(RUNTIMESTAT stat, int value = 1)
    {
    }

    public void SetValue(RUNTIMESTAT stat, int value)
    {
    }

    public int GetValue(RUNTIMESTAT stat)
    {
        return default(int);
    }

    public void ResetValue(RUNTIMESTAT stat)
    {
    }

    private int[] Values;
    
    public static void Add(RUNTIMESTAT stat, int value = 1)
    {
    }

    public static void Set(RUNTIMESTAT stat, int value)
    {
    }

    public static int Get(RUNTIMESTAT stat)
    {
        return default(int);
    }

    public static void Reset(RUNTIMESTAT stat)
    {
    }

    public virtual void SaveAndClearRuntimeStatistics(bool clear, bool negateFromSave)
    {
    }
}

using UnityEngine;
using System.Linq;

/// <summary> 
/// Represents a mission with progress tracking and rewards.
/// </summary>
[System.Serializable]
public abstract class MissionBase
{
    /// <summary> 
    /// Maximum progress values for each target (e.g., 3 for Easy long, 6 for Medium long). 
    /// </summary>
    public int[] targetMax;

    /// <summary> 
    /// Specifies the type of target this mission pursues (e.g., specific index). 
    /// </summary>
    [System.NonSerialized]
    private Enums.MissionTargetType MissionTargetType;

    /// <summary> 
    /// Index of the specific target if MissionTargetType is Specific (e.g., non-story characters). 
    /// </summary>
    [System.NonSerialized]
    private int specificTargetIndex;

    /// <summary> 
    /// Tracks cumulative progress after each run. 
    /// </summary>
    [System.NonSerialized]
    private int progress;

    /// <summary> 
    /// Number of targets reached by the current progress. 
    /// </summary>
    [System.NonSerialized]
    private int completion;

    /// <summary> 
    /// Number of targets whose rewards were claimed, as loaded from save data. 
    /// </summary>
    [System.NonSerialized]
    private int claim;

    /// <summary> 
    /// Progress displayed in gameplay UI, excluding the initial seed amount. 
    /// </summary>
    [System.NonSerialized]
    public int progressShownGameplay;

    /// <summary> 
    /// Sets MissionTargetType to specific target with the given index. 
    /// </summary>
    public void setMissionTypeToSpecificTargetWithIndex(int index)
    {
        this.MissionTargetType = Enums.MissionTargetType.SpecificTarget;
        this.specificTargetIndex = index;
    }

    /// <summary> 
    /// Restores mission progress from packed save data. 
    /// </summary>
    public void initMissionProgress(int saveDataValue)
    {
        // A zero or negative value means nothing was saved, so all counts start at zero.
        // progressShownGameplay is left as it was on this path.
        if (saveDataValue <= 0)
        {
            this.progress = 0;
            this.completion = 0;
            this.claim = 0;
        }
        else
        {
            UnpackMissionSave(saveDataValue, out int scoreRaw, out int completedCountRaw, out int claimedCountRaw);
            // Saved values are kept only once bascketGameDay reaches Day2 - 1. Before that,
            // progress, completion and claim all restart at zero even when a save exists.
            this.progress = (Game.User.instance.bascketGameDay >= Game.General.SettingsManager.instance.gameSettings.Day2 - 1) ? scoreRaw : 0;
            this.completion = (Game.User.instance.bascketGameDay >= Game.General.SettingsManager.instance.gameSettings.Day2 - 1) ? completedCountRaw : 0;
            this.claim = (Game.User.instance.bascketGameDay >= Game.General.SettingsManager.instance.gameSettings.Day2 - 1) ? claimedCountRaw : 0;
            // This equals progress: zero when the day check cleared it, otherwise the saved score.
            this.progressShownGameplay = Mathf.Min(scoreRaw, this.progress);
        }
        this.completionCount = this.completion;
        this.claimCount = this.claim;
    }

    public int completionCount { get; private set; }
    public int claimCount { get; private set; }

    /// <summary> Pure value indicating if the mission is claimed. </summary>
    public bool isMissionClaimed => this.claimCount == this.targetMax.Length;

    /// <summary> Pure value indicating if the mission is completed. </summary>
    public bool isMissionCompleted => this.completionCount == this.targetMax.Length;

    /// <summary> Pure value indicating if the mission is ready for claim. </summary>
    public bool isMissionReadyToBeClaimed => this.completionCount > this.claimCount;

    /// <summary> 
    /// Pure value indicating cumulative progress after each run. 
    /// </summary>
    public int currentProgress => this.progress;

    /// <summary> 
    /// Pure value indicating the current target for progress; the max when completed, or the max for this.completionCount. 
    /// </summary>
    public int currentTarget => this.isMissionCompleted ? this.targetMax.Last() : this.targetMax[this.completionCount];

    public int previousTarget
    {
        get
        {
            if (this.isMissionCompleted)
            {
                // A completed mission reports the target before the last one reached. With
                // targetMax {3,6,9} and progress 10, three targets are reached, so this returns 6.
                int numCompleted = this.targetMax.Count(target => target <= this.progress);
                return numCompleted <= 1 ? this.targetMax[0] : this.targetMax[numCompleted - 2];
            }
            else
            {
                // With nothing completed yet, the previous and current targets are both
                // targetMax[0].
                return this.completionCount == 0 ? this.targetMax[0] : this.targetMax[this.completionCount - 1];
            }
        }
    }
    /// <summary> 
    /// Updates progress after level completion. Sets count to closest mission target if exceeded. 
    /// </summary>
    public int updateProgress(int progress, bool autoComplete = true)
    {
        int update = this.progress + progress;
        // When autoComplete is false, a completed mission's progress is frozen and the added
        // amount is dropped.
        if (autoComplete || !this.isMissionCompleted)
        {
            this.progress = update;
            this.completion = 0;
            // targetMax must be ascending: counting stops at the first target not reached. With
            // {3,6,9} and progress 7, completion is 2.
            foreach (var target in this.targetMax)
            {
                if (this.progress < target)
                {
                    break;
                }
                ++this.completion;
            }
            // This compares against claim as loaded from the save, not the live claimCount. If the
            // new completion does not exceed it, completionCount keeps its previous value.
            this.completionCount = completion > claim ? completion : this.completionCount;
        }
        else
        {
            UnityEngine.Debug.Log("Mission is already completed, progress will not be updated.");
        }
        return this.currentProgress;
    }

    /// <summary> 
    /// Sets progress after level, overriding it. 
    /// </summary>
    public int setProgress(int progress, bool autoComplete = true)
    {
        if (autoComplete || !this.isMissionCompleted)
        {
            // Unlike updateProgress, this can lower progress. Completion is counted again from
            // zero.
            this.progress = progress;
            this.completion = 0;
            foreach (var target in this.targetMax)
            {
                if (this.progress < target)
                {
                    break;
                }
                ++this.completion;
            }
            this.completionCount = completion > claim ? completion : this.completionCount;
        }
        else
        {
            UnityEngine.Debug.Log("Mission is already completed, progress will not be set.");
        }
        return this.currentProgress;
    }

    /// <summary> 
    /// Changes target when claiming a reward; marks all claimed if completed. 
    /// </summary>
    public bool claimMissionTarget()
    {
        UnityEngine.Debug.Log("Claiming mission with progress " + this.progress + "... completionCount " + this.completionCount + ", claimCount " + this.claimCount + ".");
        // At most one claim per completed target, so claimCount never passes completionCount.
        if (this.claimCount >= this.completionCount)
        {
            UnityEngine.Debug.LogError("MissionBase: claim too many.");
            return false;
        }

        // claim count
        ++this.claimCount;

        // no longer needed in claim indicator
        this.progressShownGameplay = 0;
        return true;
    }

    #region For Saving
    /// <summary>Get packed value of progress, completion count and claim count for save data</summary>
    public int GetPackedSaveValue()
    {
        // This saves completionCount and claimCount, not completion and claim.
        return PackMissionSave(this.progress, this.completionCount, this.claimCount);
    }
    #endregion

    #region PackUnpack
    public static int PackMissionSave(int score, int completedCount, int claimedCount)
    {
        // Bits 8-17 hold the score capped at 1023, bits 6-7 the completed count and bits 0-1 the
        // claimed count, both capped at 3. Score 500, completed 2, claimed 1 packs to 128000 + 128
        // + 1 = 128129. Counts above 3 do not survive a save.
        return (Mathf.Min(score, 1023) << 8) | (Mathf.Min(completedCount, 3) << 6) | Mathf.Min(claimedCount, 3);
    }

    public static void UnpackMissionSave(int val, out int score, out int completedCount, out int claimedCount)
    {
        // The masks match the field widths used in PackMissionSave.
        score = (val >> 8) & 0x3FF;
        completedCount = (val >> 6) & 0x03;
        claimedCount = val & 0x03;
    }

    #endregion
}

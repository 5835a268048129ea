using DraraRel.Assets.Common_Scripts;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
/// <summary>
/// Singleton that owns the loaded save and the mission state. It is kept across scene loads, and
/// the static accessors work only after Awake has set the instance.
/// </summary>
public class PlayerData : MonoBehaviour
{
    public static GameSaveLocale_V2 Save
    {
        get { return Instance.GameSave; }
    }
    static PlayerData _instance;
    public static PlayerData Instance
    {
        get
        {
            return _instance;
        }
    }
    public GameSaveLocale_V2 GameSave;
    public MissionListing CurrentMissionConfig;
    public MissionListing ChosenMission;
    public MissionSaveData_V2 RecentPlayedMisison;
    public int RecentCoinFromPlaying=0;
    [System.NonSerialized] public MultiplayerOpponentSettings multiplayerSettings = new MultiplayerOpponentSettings();
    [System.NonSerialized] public int savedCharacter;
    [System.NonSerialized] public GhostPlaybackController bodyController;
    [System.NonSerialized] public bool qualificationActive;

    void Awake()
    {
        _instance = this;
        GameSave = LoadGameSaveWithFallBack_V2();
        // If it is the first time playing this game, create and save a game save from the ground up
        if (GameSave.isFirstTimePlaying)
        {
            // The flag is cleared before the write, so the next launch loads a save that skips
            // this branch.
            GameSave.isFirstTimePlaying = false;
            SaveGame(GameSave);
        }
        DontDestroyOnLoad(gameObject);
    }
    public MissionListing GetMissionToPlay()
    {
        // A mission picked directly takes precedence over the campaign's current mission.
        return ChosenMission ?? CurrentMissionConfig;
    }
    public void ClearChosenMission()
    {
        ChosenMission = null;
    }
    void Start()
    {
        StartCoroutine(SyncMissionData());
    }
    public void Resync()
    {
        StartCoroutine(SyncMissionData());
    }
    public IEnumerator SyncMissionData()
    {
        // Check if given Mission in savedata Exist in the MissionList and Remove it
        var invalidMissionID = GameSave.AllMission.Where(o => MissionInfo.AllMissionByID.ContainsKey(o.Mission.ID) == false).ToList();
        // The IDs are collected into a list first, because removing from GameSave.AllMission while
        // the Where query is still enumerating it would throw InvalidOperationException.
        invalidMissionID.ForEach(info => GameSave.AllMission.Remove(info));

        // If there is any mission that reward not claimed -> Claim it now
        // This function is to claim rewardfor lesson mode(which auto claim when finish mission);
        var unclaim = GameSave.AllMission.Where(o => o.Mission.IsFinished() && o.RewardClaim == false);
        // Coins from this pass are added silently, with no popup.
        int coin = 0;
        foreach (var info in unclaim)
        {
            info.RewardClaim = true;
            coin += info.Mission.Reward.Coin;
        }

        GameSave.Coin += coin;
        // If not equal then there are missions that not exist in the mission collection -> Change detect
        // Find all missions in savedata
        var allMission = GameSave.AllMission.Select(o => o.Mission.ID).ToList();
        // Find Missions that in mission collection but not in savedata
        var difference = Resources.LoadAll<MissionListing>("MissionListings").Where(o => allMission.Contains(o.ID) == false && !string.IsNullOrEmpty(o.ID)).ToList();
        //Remove non-campaign mission in the list
        difference = difference.Where(o => o.UnlockMethod != UnlockMethod.NotLimit).ToList();

        // The yields split the sync across frames and change no state.
        yield return null;


        if (difference.Count!=0)
        {
            // Sorting by Order appends new missions in campaign order. UpdateAndSaveMissionState
            // takes the next mission to be the one at index + 1, so list order is the unlock
            // chain.
            difference.Sort((n1, n2) => n1.Order.CompareTo(n2.Order));
            foreach (var mission in difference)
            {
                // Only lesson one to three missions start unlocked. Campaign missions with an
                // empty ID or UnlockMethod NotLimit never enter the save.
                var data = new MissionSaveData_V2(mission);
                // If unlock type is a lesson mode 1-3 then unlock it now
                // else depends on previous requirement in the DataList
                data.IsUnlock=(mission.UnlockMethod == UnlockMethod.CampaignLessonOne ||
                    mission.UnlockMethod == UnlockMethod.CampaignLessonTwo ||
                    mission.UnlockMethod == UnlockMethod.CampaignLessonThree);
                GameSave.AllMission.Add(data);
            }
        }
        yield return null;

        
        // If there're any mission that rewarded as coin to Claim now
        // Calculate the coin to be given
        var missionUnclaim = GameSave.AllMission.Where(o => o.IsFinished() && (o.RewardClaim==false && o.Mission.Reward.Type == RewardType.Coin));
        // The query is lazy, so the sum must be taken before the missions are marked claimed.
        // Marking them first would make it enumerate nothing and sum 0.
        int CoinForFinishedMissions = missionUnclaim.Sum(st => st.Mission.Reward.Coin);
        missionUnclaim.ToList().ForEach(mis => mis.RewardClaim = true);
        yield return null;


        // Since Coin may be given from 2 source: claim and unclaim, I want to wait as above
        var popup = GameObject.FindObjectOfType<ClaimRewardPopup>();
        // The popup is shown only if one exists in the scene and there are coins to show. The
        // coins are added either way.
        if(popup!=null && CoinForFinishedMissions > 0)
        {
            popup.Show(CoinForFinishedMissions);
        }
        GameSave.Coin += CoinForFinishedMissions;

        // A single file write covers both claim passes and any missions added.
        SaveGame();
    }
    public static bool IsClear(MissionSaveData_V2 data)
    {
        return data.ReachMissionGoal();
    }
    public MissionSaveData_V2 FindMissionByID(string ID)
    {
        // The recently played mission wins over the stored entry. First throws
        // InvalidOperationException when no saved mission has the ID.
        if(Instance.RecentPlayedMisison!=null && Instance.RecentPlayedMisison.Mission.ID == ID)
        {
            return (MissionSaveData_V2)Instance.RecentPlayedMisison;
        }
        return Instance.GameSave.AllMission.First(mis => mis.Mission.ID == ID);
    }
    private void SaveGame(GameSaveLocale_V2 data)
    {
		// Update the play time // The play time from the moment the player enter
        // The play time in total since the moment we new data
		GameSave.TotalPlayTime += (DateTime.UtcNow - GameSave.LastTimeEnterGame).TotalMilliseconds;
		// Counted up to now: the next save adds only the time after it.
		GameSave.LastTimeEnterGame = DateTime.UtcNow;
		// This must be the same path that LoadGameSaveWithFallBack_V2 reads. Each save overwrites
		// V2-data.sav.
		var SaveData = JsonToFile.ToJson(data);
        string LocalSaveFilePath = $"{Application.persistentDataPath}/V2-data.sav";
        JsonToFile.WriteToFile(LocalSaveFilePath, SaveData);
    }

    public void SaveGame()
    {
        SaveGame(GameSave);
    }

    public void SetRecentPlayedMission(string ID, int star)
    {
        // A missing ID gives -1, and the next line then throws ArgumentOutOfRangeException. A star
        // of 0 means not cleared and changes only RecentPlayedMisison.
        int indexInGameSave = GameSave.AllMission.FindIndex(o => o.Mission.ID == ID);

        var data = GameSave.AllMission[indexInGameSave];
        // If that mission is clear
        if (star != 0)
        {
            // If this type it is a lesson mode, give a reward immediately
            bool isPartOfAutoClaim = (data.Mission.UnlockMethod == UnlockMethod.CampaignLessonOne ||
                    data.Mission.UnlockMethod == UnlockMethod.CampaignLessonTwo ||
                    data.Mission.UnlockMethod == UnlockMethod.CampaignLessonThree);
            // Lesson missions are marked claimed and add a flat 1 to the pending coins, not their
            // Reward.Coin; the star reached is recorded, as the next mission's unlock reads it.
            if (isPartOfAutoClaim)
            {
                data.RewardClaim = true;
                RecentCoinFromPlaying += 1;
                data.IsFinish[star - 1] = true;
            }
            // if its not a lesson mode, only add in pending claim if the player unlock star for the first time
            else
            {
                if (data.IsFinished(star) == false)
                    data.RewardClaim = false;
                // Only give reward at the first time player  when get each star status
                if (data.IsFinished(star) == false)
                {
                    // The coin reward is paid only the first time a star level is reached. For
                    // example, star 2 sets IsFinish[1], so replaying for 2 stars pays nothing.
                    if (data.Mission.Reward.Type == RewardType.Coin)
                    {
                        RecentCoinFromPlaying += data.Mission.Reward.Coin;
                    }
                    data.IsFinish[star - 1] = true;
                }
            }
        }
        RecentPlayedMisison = data;
    }

    /// <summary>
    /// Writes RecentPlayedMisison back into the list and does not write the file. A next mission is
    /// unlocked only in campaign play, when no mission was chosen directly and the played mission
    /// is the current one.
    /// </summary>
    public void UpdateAndSaveMissionState()
    {
        int indexInGameSave = GameSave.AllMission.FindIndex(o => o.Mission.ID == RecentPlayedMisison.Mission.ID);
        GameSave.AllMission[indexInGameSave] = (MissionSaveData_V2)RecentPlayedMisison;
        if (CurrentMissionConfig != null && ChosenMission == null)
        {
            // Unlock next misison
            // if current mission is not the first
            string CurrentMissionId = CurrentMissionConfig.ID;
            int index = GameSave.AllMission.FindIndex(o => o.Mission.ID == CurrentMissionId);
            if (index < 0) { Debug.LogError($"Can't find Mission ID {CurrentMissionId} on SaveData"); }
            else
            {
                if (RecentPlayedMisison.Mission.ID ==CurrentMissionId &&
                        GameSave.AllMission.Count > index + 1 &&GameSave.AllMission[index].IsFinished(RecentPlayedMisison.GetStar()))
                {
                    int indexOfNextMission = index + 1;
                    // Check the unlock type and Set up the Next Mission For Unlock
                    var SavedNextMission = GameSave.AllMission[indexOfNextMission];
                    var CurrentMission = MissionInfo.AllMissionByID[CurrentMissionId];
                    bool IsCurrentMissionIsLessonMode =
                        (CurrentMission.UnlockMethod == UnlockMethod.CampaignLessonTwo)
                        ||
                        (CurrentMission.UnlockMethod == UnlockMethod.CampaignLessonThree);

                    // After lesson one the next mission unlocks once the goal is reached. After
                    // lessons two and three it needs 3 stars.
                    if (CurrentMission.UnlockMethod == UnlockMethod.CampaignLessonOne && SavedNextMission.RewardClaim == false
                           && IsClear((MissionSaveData_V2)RecentPlayedMisison)) // Mission 1-3 does not need RewardClaim since it is a lessson thus must be auto clear
                    {
                        SavedNextMission.IsUnlock = true;
                    }
                    else
                    if (IsCurrentMissionIsLessonMode && RecentPlayedMisison.GetStar() == 3)
                    {
                        SavedNextMission.IsUnlock = true;
                    }
                    
                    GameSave.Coin += RecentCoinFromPlaying;
                    RecentCoinFromPlaying = 0;
                }
            }
        }
    }
    /// <summary>
    /// Pending coins are reset after being added, so a second call adds nothing.
    /// </summary>
    public void UpdateAndSaveCoin()
    {
        // At last, update data
        GameSave.Coin += RecentCoinFromPlaying;
        // Reset the coin count
        RecentCoinFromPlaying = 0;
    }

    GameSaveLocale_V2 LoadGameSaveWithFallBack_V2()
    {
        string savePath = $"{Application.persistentDataPath}/V2-data.sav";

        // Look for the current version save data
        var currentVersion = TryToLoadSaveByVersion<GameSaveLocale_V2>("V2-data.sav");

        return JsonToFile.ReadFromFile<GameSaveLocale_V2>(savePath);
    }

    private T TryToLoadSaveByVersion<T>(string saveName) where T : class
    {
        string path = $"{Application.persistentDataPath}/{saveName}";
        // Returns null when no save file exists at that path.
        if (path.SaveExists() == false) return null;
        var data = JsonToFile.ReadFromFile<T>(path);
        return data;
    }
}

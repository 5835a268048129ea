using System;
using System.Linq;
using UnityEngine;
using Prirarix;
using Prirarix.Database;
using ReadGhostData = Prirarix.Database.ReadGhostData;

[Serializable]
public partial class Multiplayer : SerializedScriptableObject {
    [Serializable]
    public struct Qualifier {
        public Arena[] arenas;
    }

    [Serializable]
    public struct Arena {
        public bool Used;
        public Enums.BlockIdentifier[] blocks;
        [NonSerialized]
        public int nonSeedDataGhostCount;
        [NonSerialized]
        public int nonSeedDataGhostUniqueSpotsCount;
        [NonSerialized]
        public long largestTimestamp;
    }

    public const short MULTIPLAYER_BLOCK_DATA_VERSION = 0;
    public const int MULTIPLAYER_LANE_COUNT = 11;
    public const int MULTIPLAYER_ROWS_PER_CYCLE = 1;
    public const int MULTIPLAYER_SPOTS_PER_CYCLE = 11; //this is supposed to be different than lane count
    public const int MULTIPLAYER_CYCLE_LENGTH = 10;
    public const int MULTIPLAYER_CYCLE_DURATION = 10; //consider speed
    public const int MULTIPLAYER_BASE_MOVEMENT_SPEED = 20;
    public const float MULTIPLAYER_LAP_SPEED_INCREASE_MULTIPLIER = 0f;

    public float SpeedChangerDuration;
    [Range(1, 50)]
    public float SpeedUpMultiplierAdd;
    [Range(1, 50), Tooltip("KEKW")]
    public float SpeedDownMultiplierAdd;

    public Qualifier[] Qualifiers;

    public int seedGhostDataVersion;
    [Tooltip("warning: existing data orders cannot be changed.\nto add a new ghost, master data editor must be up. \nmake sure to check csv once done to see if ghost was added."), CustomContextMenu("Save current DatabaseBase state as CSV", nameof(overrideSeedDataGhostCsv))]
    public Prirarix.Database.ReadGhostData.GhostData[] seedGhostDatas;

    [ContextMenuItem("Parse nick parts from clipboard", nameof(ParseNickPartsFromClipboard))]
    public Prirarix.Collections.String_5_Array[] nickParts;

    [Tooltip("this will copy new ghost information into clip board, copy it into seedGhostDatas, then press record selected ghost button")]
    [CustomContextMenu("record ghost to seedGhostDatas", nameof(RecordGhostPlay))]
    public bool recordSelectedGhostSpot;
    [Range(-2, 54)]
    public int selectedSpotIndex;
    public int selectedRaceIndex;
    public bool randomizeGhostCharacterType;
    public bool randomizeGhostColor;
    public Enums.Character selectedSkin;

    public Enums.BlockIdentifier[] GetMultiplayerArena(int qualifierIndex, int arenaIndex) {
        int rows = MULTIPLAYER_CYCLE_LENGTH * MULTIPLAYER_ROWS_PER_CYCLE;
        if (this.Qualifiers[qualifierIndex].arenas[arenaIndex].blocks == null) {
            Debug.Log("generating new arena");
            this.Qualifiers[qualifierIndex].arenas[arenaIndex].blocks = MultiplayerLevelGeneration.GenerateArena(rows);
        }
        return this.Qualifiers[qualifierIndex].arenas[arenaIndex].blocks;
    }
    public int GetRandomMultiplayerArenaIndex(int qualifierIndex) {
        if (StoryManager.useDebugRaceIndex) {
            int debugIndex = StoryManager.debugRaceIndex;
            StoryManager.useDebugRaceIndex = false;
            return debugIndex;
        }
        return UnityEngine.Random.Range(0, this.Qualifiers[qualifierIndex].arenas.Length);
    }
    public Enums.BlockIdentifier[] GetRandomMultiplayerArena(int qualifierIndex) {
        int index = 0;
        if (this.Qualifiers[qualifierIndex].arenas.Any(element => element.Used == false)) {
            //there's an unused arena, use it
            do {
                index = UnityEngine.Random.Range(0, this.Qualifiers[qualifierIndex].arenas.Length);
            } while (this.Qualifiers[qualifierIndex].arenas[index].Used);
        } else {
            var arenas = this.Qualifiers[qualifierIndex].arenas;
            int minGhostPlayed = int.MaxValue;
            int minUniqueSpots = int.MaxValue;
            for (int i = 0; i < arenas.Length; i++) {
                minGhostPlayed = Mathf.Min(minGhostPlayed, arenas[i].nonSeedDataGhostCount);
                minUniqueSpots = Mathf.Min(minUniqueSpots, arenas[i].nonSeedDataGhostUniqueSpotsCount);
            }

            const int k_leastGhostPlayedTolerancy = 1;
            const int k_uniqueSpotsMaximumTolerancy = 3;//prevents high unique spot area from being used repeatedly and low unique spot area from not being used at all, but less preferred than leastGhostPlayedTolerancy
            while (true)
            {
                bool found = false;
                for (int i = 0; i < arenas.Length; i++)
                {
                    if (arenas[i].nonSeedDataGhostCount > minGhostPlayed + k_leastGhostPlayedTolerancy)
                    {
                        continue;
                    }
                    if (arenas[i].nonSeedDataGhostUniqueSpotsCount > minUniqueSpots + k_uniqueSpotsMaximumTolerancy)
                    {
                        continue;
                    }
                    if (StoryManager.useDebugRaceIndex)
                    {
                        i = StoryManager.debugRaceIndex;
                        StoryManager.useDebugRaceIndex = false;
                    }
                    index = i;
                    found = true;
                    break;
                }
                if (found)
                {
                    break;
                }
                ++minGhostPlayed;
                //detailed priority handling is done at next cycle, meaning there is logical redundancy
                //(detailed priority handling happenes at lower tolerance, and the same procedure will run as while loop loops again,
                //so good arena will not be missed, the loop was added to handle set tolerancy to 1's failing case)
            }
        }
        var selected = this.Qualifiers[qualifierIndex].arenas[index];
        selected.Used = true;
        this.Qualifiers[qualifierIndex].arenas[index] = selected;
        return GetMultiplayerArena(qualifierIndex, index);
    }
    public DatabaseBase.Job[] SeedDataToDatabaseGhosts() {
        var list = new DatabaseBase.Job[seedGhostDatas.Length];
        for (int i = 0; i < seedGhostDatas.Length; ++i) {
            list[i] = new CreateGhostData { ghostData = seedGhostDatas[i] };
        }
        return list;
    }

    /// <summary>
    /// Editor context-menu actions; they do nothing outside the editor.
    /// </summary>
    private void overrideSeedDataGhostCsv() {
    }

    private void RecordGhostPlay() {
    }

    private void ParseNickPartsFromClipboard() {
#if UNITY_EDITOR
        this.nickParts = GUIUtility.systemCopyBuffer.Split(Environment.NewLine).Select(line => DatabaseBase.FixedCSVLine(line).Split(',').ToArray()).Select((array, _) => new Prirarix.Collections.String_5_Array() { data = array }).ToArray();
#endif
    }
}

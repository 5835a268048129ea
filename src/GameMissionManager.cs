using System.Collections.Generic;

/// <summary>
/// Mission progress events of the run (type, event key, arguments), kept in order for the mission checks; a boss win
/// reaches the mission tracker.
/// </summary>
public partial class GameMissionManager
{
    public struct MissionCheck
    {
        public Enums.MissionType type;
        public string key;
        public object[] args;
    }

    public static GameMissionManager Instance { get; } = new GameMissionManager();

    public readonly List<MissionCheck> checks = new List<MissionCheck>();

    public void CheckMission(Enums.MissionType type, string key, object[] args)
    {
        checks.Add(new MissionCheck { type = type, key = key, args = args });
        // A defeated boss counts for the mission in play.
        if (type == Enums.MissionType.GameConfigsBoss && LevelController.instance.MissionTracker != null)
            LevelController.instance.MissionTracker.UpdateProgress(1f, MissionObjectiveType.BOSS_DEFEATED);
    }
}

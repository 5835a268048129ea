/// <summary>
/// Stats of the current session; raceId holds the MultiplayerMode of the race.
/// </summary>
public partial class GlobalStats
{
    public static GlobalStats instance = new GlobalStats();

    public int raceId;
}

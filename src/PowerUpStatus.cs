/// <summary>
/// A power-up bound to the player: its type, level and the seconds it still runs.
/// </summary>
public class PowerUpStatus
{
    public PowerUpType PowerUpType;
    public float RemainingInSec;
    public int LevelNumber;
}

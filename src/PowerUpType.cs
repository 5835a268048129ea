/// <summary>
/// Power-ups a player can hold as time.
/// </summary>
public enum PowerUpType
{
    SpeedBoost1,
    Magnet
}

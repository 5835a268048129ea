/// <summary>
/// Names two multiplayer modes; Ghosts, with value 0, is the default.
/// </summary>
public enum MultiplayerMode
{
    Ghosts,
    Bots
}

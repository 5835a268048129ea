/// <summary>
/// Opponent kind, Ghosts or Bots; Ghosts, value 0, is the default.
/// </summary>
public enum OpponentChoose
{
    Ghosts,
    Bots
}

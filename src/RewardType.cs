/// <summary>
/// Kinds of reward a player can receive: None or Coin.
/// </summary>
public enum RewardType
{
    None,
    Coin,
}

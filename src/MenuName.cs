/// <summary>
/// Create-asset menu paths of the game's ScriptableObjects.
/// </summary>
public static class MenuName
{
	public const string BossFightStrategyAsset = "SO/Boss/BossFightStrategy";

	public const string BosssInfo = "SO/Boss/BossInfo";
}

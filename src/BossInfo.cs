using UnityEngine;

/// <summary>
/// None is the default value, meaning no boss is assigned.
/// </summary>
public enum BossName
{
	None,
	SpiderSpaceship
}

/// <summary>
/// Boss setup: health, distance to the player and the wave strategy asset.
/// </summary>
[CreateAssetMenu(menuName = MenuName.BosssInfo)]
public class BossInfo : ScriptableObject
{
	public BossName bossName;
	public int health;
	public float playerDistance;
	public BossFightStrategyAsset fightStrategy;
}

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
	public Vector3 Offset;
	public BossPhase Phase1;
	[System.NonSerialized] public int CurrentHP;
	[System.NonSerialized] public BossState State;

	public BossName ID => bossName;
	public int HP => health;

	/// <summary>
	/// How a phase of the fight runs: drop waves, idle time before a jump, the attack used.
	/// </summary>
	[System.Serializable]
	public class BossPhase
	{
		public int DropObstacleWave;
		public float IdleTimeToJump;
		public BossBehavior.BossAttackType AttackType;
	}
}

/*
 * Lists boss fight waves: each gives a bomb count, the gap between bombs and the delay before the
 * next wave.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class BossStrategy
{
	[Min(1)]
	public int bombsAppear;
	[Min(0.1f)]
	public float timeBetweenBombs;
	[Min(1.0f)]
	public float nextWave;
}

[CreateAssetMenu(menuName = MenuName.BossFightStrategyAsset)]
public class BossFightStrategyAsset : ScriptableObject
{
	public List<BossStrategy> waves;
}

/*
 * Boss states; the final Count equals the number of states before it.
 */
using UnityEngine;

public enum BossState
{
	Idle,
	Wakeup,
	ChangeLaneLeft,
	ChangeLaneRight,
	DropObstacle,
	GetHit,
	Victory,
	Defeat,
	Jump,
	Attack,
	Dodge,
	Count
}

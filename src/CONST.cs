/*
 * Holds one shared read-only Vector2 constant with x 1 and y 5.
 */
using UnityEngine;

public static class CONST
{
	public static readonly Vector2 TEST_FREEZE_MAIN_THREAD_COOLDOWN = new Vector2(1f, 5f);
}

namespace Enums
{
	/// <summary>
	/// Events the player's controller announces during a run.
	/// </summary>
	public enum PlayerEvent
	{
		ON_POWERUP_USE,
		ON_MULTIHIT,
		ON_PICK_UP_COIN
	}
}

/*
 * Powerup kinds; None comes first and so is the default value.
 */
namespace Enums
{
	public enum Powerups
	{
		None,
		StaminaOvercharge,
		FakeCoin,
	}
}

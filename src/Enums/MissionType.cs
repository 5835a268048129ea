/*
 * Mission types; GameConfigsBoss is the single value and so the default.
 */
namespace Enums
{
	public enum MissionType
	{
		GameConfigsBoss
	}
}

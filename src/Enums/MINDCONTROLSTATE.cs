/*
 * A state enum whose single value, NONE, is also its default.
 */
namespace Enums
{
	public enum MINDCONTROLSTATE
	{
		NONE
	}
}

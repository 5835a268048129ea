namespace Enums
{
	/// <summary>
	/// Properties of the obstacles of a block; SpeedyWeak ones give way to a speed boost.
	/// </summary>
	public enum BlockProperty
	{
		SpeedyWeak
	}
}

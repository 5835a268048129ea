/// <summary>
/// Groups the stage item type enum, whose single value is Mission.
/// </summary>
public class StageItemData
{
	public enum Type
	{
		Mission,
	}
}

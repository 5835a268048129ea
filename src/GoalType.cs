/// <summary>
/// The kinds of goal an ItemAssets.Goal can name; None is zero, so an unset goal reads as None.
/// </summary>
public enum GoalType
{
	None,
	TrophyRace,
}

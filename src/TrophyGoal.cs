// A trophy road milestone: the likes (trophies) needed to reach it.
public class TrophyGoal
{
	public int likeCount;
}

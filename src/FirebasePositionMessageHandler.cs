using System.Collections.Generic;

// Race positions of the multiplayer runners by user ID, as set in positions; a runner with none set is at (0, 0).
public static class FirebasePositionMessageHandler
{
	public static readonly Dictionary<string, (int, float)> positions = new Dictionary<string, (int, float)>();

	public static (int, float) GetPos(string userId)
	{
		return positions.TryGetValue(userId, out (int, float) pos) ? pos : (0, 0f);
	}
}

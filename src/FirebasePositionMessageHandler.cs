using System.Collections.Generic;

// Race positions of the multiplayer runners as their position messages reported them (no network here: only what was set).
public static class FirebasePositionMessageHandler
{
	public static readonly Dictionary<string, (int, float)> positions = new Dictionary<string, (int, float)>();

	public static (int, float) GetPos(string userId)
	{
		return positions.TryGetValue(userId, out (int, float) pos) ? pos : (0, 0f);
	}
}

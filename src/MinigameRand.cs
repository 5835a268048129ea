using System.Collections.Generic;

public static class MinigameRand
{
	// Ids of the minigames completed in the current session.
	public static readonly List<int> MGIDsCompleted = new List<int>();
}

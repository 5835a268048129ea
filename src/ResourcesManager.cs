using System.Collections.Generic;
using Prirarix.Base;

/// <summary>
/// Caps on the currencies the player holds: a capped currency is at its max once the amount held
/// reaches the cap.
/// </summary>
public class ResourcesManager
{
	public static ResourcesManager Instance = new ResourcesManager();

	public Dictionary<GLOBALTYPE, int> amounts = new Dictionary<GLOBALTYPE, int>();

	public Dictionary<GLOBALTYPE, int> maxAmounts = new Dictionary<GLOBALTYPE, int>();

	public bool IsMaxResourceReached(GLOBALTYPE resourceType)
	{
		return maxAmounts.TryGetValue(resourceType, out int max) && amounts.GetValueOrDefault(resourceType) >= max;
	}
}

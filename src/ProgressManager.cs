using System.Collections.Generic;

// Which progress tracks the player has the premium pass of: those in premium, none until one is added.
public class ProgressManager
{
	public static ProgressManager I { get; } = new ProgressManager();

	public readonly HashSet<ProgressType> premium = new HashSet<ProgressType>();

	public bool CheckProgressPremium(ProgressType type)
	{
		return premium.Contains(type);
	}
}

/// <summary>
/// Holds one user flag, IsBypassTrackingChecked, which defaults to true.
/// </summary>
public class BaseUserStorage
{
	public bool IsBypassTrackingChecked = true;
}

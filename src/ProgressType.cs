/// <summary>
/// Progress tracks that ProgressManager checks for premium; Trophy is the only one.
/// </summary>
public enum ProgressType
{
	Trophy,
}

/// <summary>
/// Two challenge states: None, which is the default value, and Completed.
/// </summary>
public enum ChallengeStatus
{
	None,
	Completed
}

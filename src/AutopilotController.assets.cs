using UnityEngine;

public partial class AutopilotController
{
	/// <summary>
	/// Skill of a bot's autopilot; the values are set in the bot assets.
	/// </summary>
	public enum AutopilotSkillLevel
	{
	}
}

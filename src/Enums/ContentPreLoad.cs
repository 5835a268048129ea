/*
 * Kinds of content that can be preloaded, with None as the default.
 */
namespace Enums
{
	public enum ContentPreLoad
	{
		None,
		TicketIndicator,
		CandyJump,
		LowerMinigameHint,
	}
}

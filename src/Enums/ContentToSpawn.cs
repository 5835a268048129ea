/*
 * Kinds of content to spawn, with None as the default value.
 */
namespace Enums
{
	public enum ContentToSpawn
	{
		None,
		TicketPopup_Prod,
	}
}

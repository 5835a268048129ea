/*
 * Two review states, None and Done, in the localization namespace.
 */
namespace Prirarix.Localization
{
	public enum REVIEW_STATES
	{
		None,
		Done
	}
}

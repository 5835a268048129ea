/*
 * Only records that everything was created; it creates nothing itself.
 */
namespace Tordevo.Trail.Community.Base
{
	public static class NullManager
	{
		public static bool everythingCreated;

		public static void TryCreateEverythingNow()
		{
			everythingCreated = true;
		}
	}
}

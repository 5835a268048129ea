/*
 * Shared data request kinds: fetch by id or timestamp, or add.
 */
namespace Prirarix.Base
{
    public enum SharedDataAction
    {
        None,
        GetWithUniqueId,
        GetByTypeNewerThanTimestamp,
        GetAllNewerThanTimestamp,
        Add,
        MAX,
    }
}

/*
 * SQL text shared by database jobs; SELECT_TABLES lists SQLite tables.
 */
namespace Prirarix.Database
{
    public static class JobsBase
    {
        public const string SELECT_TABLES = "SELECT name FROM sqlite_master WHERE type = 'table';";
    }
}

namespace Prirarix.Database
{
    public static class DatabaseMeta
    {
        /// <summary>
        /// True when the schema version stamped in the file equals Database.DatabaseVersion.
        /// </summary>
        public static bool IsVersionIdentical()
        {
            DatabaseBase.JobReadInt job = new DatabaseBase.JobReadInt() { statement = "PRAGMA user_version;", read = true };
            return DatabaseBase._instance.executeSelect( job ) && job.value == Database.DatabaseVersion;
        }
    }
}

/*
 * Account name, password and ids plus one key-value entry with text and numeric values; inDatabase
 * records whether the row is stored.
 */
using Prirarix.Base;

namespace Prirarix.Database
{
    public class AccountData
    {
        public long rowid;
        public string name;
        public string password;
        public long accountId;

        public long id_accounts;
        /// <summary>
        /// Starts as GameConstants.AUTOINCREMENT rather than zero until a real id is assigned.
        /// </summary>
        public long _id = GameConstants.AUTOINCREMENT;
        public string key;
        public string val;
        public long numval;
        public string valString;
        public bool inDatabase;
    }
}

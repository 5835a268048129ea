/*
 * Defines database jobs over the Accounts and SaveData tables: each returns a fixed SQL statement,
 * binds its public fields to the statement's placeholders through cmd, and the two reading jobs
 * fill public fields from parser rows. Only ReadAccounts and ReadSaveData set read to READ in
 * their constructors. Saved data carries a SHA-512 hash from UpdateSaveData.GenerateHash, which
 * ReadSaveData.CheckHash recomputes and compares against the stored hash.
 */
using System.Collections.Generic;
using System.Data;
using System.Text;

using UnityEngine;


using Prirarix.Base;

namespace Prirarix.Database
{
    public class ReadAccounts : DatabaseBase.Job
    {
        public ReadAccounts() { read = READ; }

        public const string statement = "SELECT rowid, name, password, accountId FROM Accounts;";
        public List<AccountData> listData;

        public override string getStatement() { return statement; }
        protected override void _readValues()
        {
            listData = new List<AccountData>();
            // The capacity is only a starting size; the list grows past four rows as needed.
            listData.Capacity = 4;

            // Each Read call advances one row until it returns false, so a table with no rows
            // leaves an empty list, not null.
            for( ; parser.Read(); )
            {
                AccountData data = new AccountData();

                // Column indices follow the SELECT order: rowid, name, password, accountId.
                data.rowid = parser.GetInt64( 0 );
                data.name = parser.GetString( 1 );
                data.password = parser.GetString( 2 );
                data.accountId = parser.GetInt64( 3 );

                listData.Add( data );
            }
        }

        protected override void _writeValues() { }
    }

    public class CreateAccount : DatabaseBase.Job
    {
        public const string statement = "INSERT INTO Accounts (name, password, accountId) VALUES (?, ?, ?);";
        public AccountData d;

        public override string getStatement() { return statement; }
        protected override void _readValues() { }

        protected override void _writeValues()
        {
            // Indices are zero-based and follow the placeholder order; d.rowid is not bound, so it
            // plays no part in the insert.
            cmd.BindParameterValue( 0, d.name );
            cmd.BindParameterValue( 1, d.password );
            cmd.BindParameterValue( 2, d.accountId );
        }
    }

    public class UpdateAccount : DatabaseBase.Job
    {
        public const string statement = "UPDATE Accounts SET name = ?, password = ?, accountId = ? WHERE rowid = ?;";
        public AccountData d;

        public override string getStatement() { return statement; }
        protected override void _readValues() { }

        protected override void _writeValues()
        {
            cmd.BindParameterValue( 0, d.name );
            cmd.BindParameterValue( 1, d.password );
            cmd.BindParameterValue( 2, d.accountId );
            // rowid is bound last because it fills the WHERE placeholder that picks the row to
            // change.
            cmd.BindParameterValue( 3, d.rowid );
        }
    }

    public class ReadSaveData : DatabaseBase.Job
    {
        public ReadSaveData() { read = READ; }

        public const string statement = "SELECT version, timestamp, generationCount, rawData, hash FROM SaveData WHERE accountId = ?;";
        public int version;
        public int timestamp;
        public int generationCount;
        public byte[] rawData;
        public byte[] hash;
        public long accountId;

        public override string getStatement() => statement;

        /// <summary>
        /// Recomputes the hash from version and saveData and compares it with the given hash, so
        /// the stored version must be the one that was hashed.
        /// </summary>
        public static bool CheckHash( int version, byte[] saveData, byte[] hash ) => DataUtils.arraysMatch( UpdateSaveData.GenerateHash( saveData, version ), hash );

        protected override void _readValues()
        {
            // Only the first row is read; with no rows the fields keep whatever values they
            // already held.
            if( parser.Read() )
            {
                version = parser.GetInt32( 0 );
                timestamp = parser.GetInt32( 1 );
                generationCount = parser.GetInt32( 2 );
                rawData = parser.GetBytes( 3 );
                hash = parser.GetBytes( 4 );
                // A second row only logs a warning; the first row's values stay.
                if( parser.Read() )
                {
                    Debug.LogWarning( "More data to read!" );
                }
            }
        }

        protected override void _writeValues()
        {
            cmd.BindParameterValue( 0, accountId );
        }

        static void OnDone( DatabaseBase.Job job )
        {
        }
    }

    public class UpdateSaveData : DatabaseBase.Job
    {
        /// <summary>
        /// Every column is written each time, and hash is not computed here, so the caller must set
        /// it, for example from GenerateHash, for CheckHash to match later.
        /// </summary>
        public const string statement = "INSERT OR REPLACE INTO SaveData (accountId, version, timestamp, generationCount, rawData, hash) VALUES (?, ?, ?, ?, ?, ?);";
        public int version;
        public int timestamp;
        public int generationCount;
        public byte[] rawData;
        public byte[] hash;
        public long accountId;

        public static byte[] GenerateHash( byte[] saveData, int version )
        {
            // SHA-512 over the version's four bytes followed by the data; no data hashes as empty.
            using( var sha = System.Security.Cryptography.IncrementalHash.CreateHash( System.Security.Cryptography.HashAlgorithmName.SHA512 ) )
            {
                sha.AppendData( System.BitConverter.GetBytes( version ) );
                // Null data hashes the same as an empty array, so CheckHash treats the two alike.
                sha.AppendData( saveData ?? new byte[0] );
                return sha.GetHashAndReset();
            }
        }

        public override string getStatement() { return statement; }
        protected override void _readValues() { }

        protected override void _writeValues()
        {
            cmd.BindParameterValue( 0, accountId );
            cmd.BindParameterValue( 1, version );
            cmd.BindParameterValue( 2, timestamp );
            cmd.BindParameterValue( 3, generationCount );
            cmd.BindParameterValue( 4, rawData );
            cmd.BindParameterValue( 5, hash );
        }
    }

}

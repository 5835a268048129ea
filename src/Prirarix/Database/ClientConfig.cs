
/*
 * Maps rows of the ClientConfig and key-value tables onto plain objects and the jobs that move
 * them. Each job subclass supplies its SQL through getStatement and binds its ? placeholders in
 * _writeValues, in placeholder order. When read is set to READ, a job turns result rows from
 * parser into new objects in _readValues. ReadClientConfig and ReadKeyValue rebuild listData on
 * every run, the create jobs insert a row, and the update jobs change the row that matches name or
 * key.
 */
using System.Collections.Generic;
using System.Data;
using System.Text;

using UnityEngine;


namespace Prirarix.Database
{
    public class ClientConfig
    {
        /// <summary>
        /// Each name constant is paired with the version constant below it, for example
        /// translations with version 2; these names suit the name column, which the schema keeps
        /// unique.
        /// </summary>
        public readonly static string translations = "translations";
        public readonly static int translationsVersion = 2;

        public readonly static string dailyEvent = "dailyEvent";
        public readonly static int dailyEventVersion = 1;

        public readonly static string specialEvent = "specialEvent";
        public readonly static int specialEventVersion = 1;

        public long rowid;
        public short version;
        public short id;
        public string name;
        public string data;
        /// <summary>
        /// ReadClientConfig sets this to byte.MaxValue when the data column is non-null and to 0
        /// when it is NULL.
        /// </summary>
        public byte _applied = 0;

        public int numdata;
        public long timestamp;
    }

    public class ReadClientConfig : DatabaseBase.Job
    {
        /// <summary>
        /// Setting read to READ marks this as a job that returns rows; the insert and update jobs
        /// below leave it unset.
        /// </summary>
        public ReadClientConfig() { read = READ; }

        public const string statement = "SELECT rowid, version, id, name, data FROM ClientConfig;";
        public List<ClientConfig> listData;

        public override string getStatement() { return statement; }
        protected override void _readValues()
        {
            listData = new List<ClientConfig>();
            // Capacity 6 only preallocates; more rows make the list grow.
            listData.Capacity = 6;

            // Runs until parser.Read returns false, so an empty table yields an empty list rather
            // than null.
            for (; parser.Read(); )
            {
                ClientConfig dtr = new ClientConfig();
                listData.Add( dtr );

                dtr.rowid = parser.GetInt64( 0 );
                // Columns are read as 32-bit values and narrowed to short; in the default
                // unchecked context 40000 becomes -25536.
                dtr.version = (short) parser.GetInt32( 1 );
                dtr.id = (short) parser.GetInt32( 2 );

                dtr.name = parser.GetString( 3 );
                dtr.data = parser.GetString( 4, out bool isNull );
                if( isNull )
                    dtr._applied = 0;
                else
                    dtr._applied = byte.MaxValue;
            }
        }
        protected override void _writeValues() {}
    }

    public class CreateClientConfig : DatabaseBase.Job
    {
        /// <summary>
        /// rowid is left to the database; a name that already exists breaks the UNIQUE(name)
        /// constraint, so existing entries go through UpdateClientConfig.
        /// </summary>
        public const string statement = @"INSERT INTO ClientConfig (version, id, name, data) VALUES(?, ?, ?, ?);";
        public ClientConfig d;

        public override string getStatement() { return statement; }
        protected override void _readValues() { }

        protected override void _writeValues()
        {
            cmd.BindParameterValue( 0, (int) d.version );
            cmd.BindParameterValue( 1, (int) d.id );
            cmd.BindParameterValue( 2, d.name );
            cmd.BindParameterValue( 3, d.data );
        }
    }

    public class UpdateClientConfig : DatabaseBase.Job
    {
        /// <summary>
        /// Rows are matched by name, not rowid, and name itself is never changed; with no matching
        /// row nothing is updated.
        /// </summary>
        public const string statement = "UPDATE ClientConfig SET version = ?, id = ?, data = ? WHERE name = ?;";
        public ClientConfig d;

        public override string getStatement() { return statement; }
        protected override void _readValues() { }

        protected override void _writeValues()
        {
            cmd.BindParameterValue( 0, (int) d.version );
            cmd.BindParameterValue( 1, (int) d.id );
            cmd.BindParameterValue( 2, d.data );
            // name binds last because its placeholder in the WHERE clause follows the three SET
            // placeholders.
            cmd.BindParameterValue( 3, d.name );
        }
    }

    
    public class KeyValue
    {
        public long rowid;
        public string key;
        public string value;
        /// <summary>
        /// ReadKeyValue sets this to byte.MaxValue for a non-null value and to 0 for NULL.
        /// </summary>
        public byte _changed = 0;

        public bool inDatabase;
        public long timestamp;
        public long timestamp_database;
        public long dbindex;

        /// <summary>
        /// Table names; Database.updateToVersion1 creates only the keyValDevice table.
        /// </summary>
        public readonly static string tableKeyValDevice = "keyValDevice";
        public readonly static string tableKeyValUser = "keyValUser";
    }

    public class ReadKeyValue : DatabaseBase.Job
    {
        public ReadKeyValue() { read = READ; }

        string statement;

        public List<KeyValue> listData;
        public long accountId;

        public override string getStatement() { return statement; }
        protected override void _readValues()
        {
            listData = new List<KeyValue>();
            listData.Capacity = 8;

            for( ; parser.Read(); )
            {
                KeyValue dtr = new KeyValue();
                listData.Add( dtr );

                dtr.rowid = parser.GetInt64( 0 );
                dtr.key = parser.GetString( 1 );
                dtr.value = parser.GetString( 2, out bool isNull );
                if( isNull )
                    dtr._changed = 0;
                else
                    dtr._changed = byte.MaxValue;
            }
        }
        protected override void _writeValues() { }
    }

    public class CreateKeyValue : DatabaseBase.Job
    {
        string statement;
        public KeyValue d;
        public long accountId;

        public override string getStatement() { return statement; }
        protected override void _readValues() { }

        protected override void _writeValues()
        {
            // The hash column gets the key's hash code XORed with the value's; a null key or value
            // throws before any parameter is bound.
            cmd.BindParameterValue( 0, (int) (d.key.GetHashCode() ^ d.value.GetHashCode()) );
            cmd.BindParameterValue( 1, d.key );
            cmd.BindParameterValue( 2, d.value );
        }
    }

    public class UpdateKeyValue : DatabaseBase.Job
    {
        string statement;
        KeyValue d;

        public override string getStatement() { return statement; }
        protected override void _readValues() { }

        protected override void _writeValues()
        {
            // The hash is recomputed from the new value so the stored hash matches it; key binds
            // last for the WHERE placeholder.
            cmd.BindParameterValue( 0, (int) (d.key.GetHashCode() ^ d.value.GetHashCode()) );
            cmd.BindParameterValue( 1, d.value );
            cmd.BindParameterValue( 2, d.key );
        }
    }
}

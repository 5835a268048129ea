/*
 * Jobs for the UploadToServer queue table: CreateUploadToServer appends raw bytes with optional
 * text, and ReadUploadToServer fetches a single row with its rowid for one dataType.
 */
using UnityEngine;


using Prirarix.Base;

namespace Prirarix.Database
{
    public class ReadUploadToServer : DatabaseBase.Job
    {
        public ReadUploadToServer() { read = READ; }

        public const string statement = "SELECT rowid, rawData, extraText FROM UploadToServer WHERE dataType = ? LIMIT 1;";
        public int dataType;

        public long rowid;
        public byte[] rawData;
        public string extraText;

        public override string getStatement() => statement;
        protected override void _readValues()
        {
            // LIMIT 1 gives at most one row; when none matches, rowid, rawData and extraText keep
            // their earlier values.
            if( parser.Read() )
            {
                rowid = parser.GetInt64( 0 );
                rawData = parser.GetBytes( 1 );
                extraText = parser.GetString( 2 );
            }
        }

        protected override void _writeValues()
        {
            cmd.BindParameterValue( 0, dataType );
        }
    }

    public class CreateUploadToServer : DatabaseBase.Job
    {
        /// <summary>
        /// rowid is assigned by the database; ReadUploadToServer returns it with the row.
        /// </summary>
        public const string statement = @"INSERT INTO UploadToServer (rawData, extraText) VALUES (?, ?);";
        public byte[] rawData;
        public string extraText;

        public override string getStatement() => statement;
        protected override void _readValues() { }

        protected override void _writeValues()
        {
            cmd.BindParameterValue( 0, rawData );
            cmd.BindParameterValue( 1, extraText );
        }
    }
}

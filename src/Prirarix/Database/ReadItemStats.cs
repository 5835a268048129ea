/*
 * A database job that reads every ItemStats row into itemStatsDict, keyed by global type. run
 * hands it to the shared database for asynchronous execution, so callers learn it finished through
 * m_done, which onDone sets.
 */
using System.Collections;
using System.Collections.Generic;

using Prirarix.Base;

namespace Prirarix.Database
{
    public class ReadItemStats : DatabaseBase.Job
    {
        public const string statement = "SELECT globalType, levelIndex, upgradePoints FROM ItemStats;";
        public Dictionary<GLOBALTYPE, ItemStats> itemStatsDict = new Dictionary<GLOBALTYPE, ItemStats>();
        public bool m_done;

        public ReadItemStats()
        {
            read = READ;
            onDone = ( job ) => { m_done = true; };
        }

        public override string getStatement() { return statement; }

        protected override void _readValues()
        {
            while( parser.Read() )
            {
                ItemStats stats = new ItemStats();
                stats.globalType = (GLOBALTYPE)parser.GetInt32( 0 );
                stats.levelIndex = parser.GetInt32( 1 );
                stats.upgradePoints = parser.GetInt32( 2 );
                // Rows sharing a globalType overwrite one another, so the last row read wins.
                itemStatsDict[stats.globalType] = stats;
            }
        }

        public IEnumerator run()
        {
            // The coroutine ends right after queuing, so its end does not mean the rows have been
            // read.
            DatabaseBase._instance.executeAsync( this );
            yield break;
        }
    }
}

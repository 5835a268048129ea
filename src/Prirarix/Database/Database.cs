/*
 * Builds and opens the local database as a Unity component and keeps one static instance of it.
 * The schema is created by versioned steps, each returning CREATE TABLE jobs and the version it
 * reaches. createStartupTables chains these steps from 0 up to OngoingVersion, queues every job
 * with executeAsync, then queues a last job whose callback sets dbReady and startupDone. When
 * openDatabase succeeds, load1 runs LoadDBJob and copies or creates the database. load2 later
 * reads item stats while other job types are held back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

using UnityEngine;



using Prirarix.Base;

namespace Prirarix.Database
{
    public class Database : DatabaseBase
    {
        /// <summary>
        /// OngoingVersion reports this value. It equals the version set by the last update step
        /// (4).
        /// </summary>
        public const int DatabaseVersion = 4;
        /// <summary>
        /// Assigned in init, so it stays null until Start has run; a later Database overwrites it.
        /// </summary>
        public static Database instance;

        /// <summary>
        /// Key for the key value table that is specific for the device or installation (excludes UserLocalPlayerID or similar).
        /// </summary>
        public enum KeyValueDevice
        {
            None,

            Version,
            SelectedAccount,
            Lang,
            GhostDataSeedVersion,

            /// <summary>
            /// COUNT follows the last key, so its value is the number of entries before it
            /// including None: 5 here.
            /// </summary>
            COUNT
        }

        /// <summary>
        /// Key for the key value table that is specific to UserLocalPlayerID.
        /// </summary>
        public enum KeyValueUser
        {
            None,

            COUNT
        }

        /// <summary>
        /// Filled only by load2, and only when DatabaseMeta.IsVersionIdentical returns true;
        /// otherwise it keeps its previous value.
        /// </summary>
        [NonSerialized] public Dictionary<GLOBALTYPE, ItemStats> itemStatsDict;

        /// <summary>
        /// Each update step returns its jobs and reports through versionUpdatingTo the version it
        /// reaches, which createStartupTables uses to choose the next step.
        /// </summary>
        DatabaseBase.Job[] updateToVersion1( out int versionUpdatingTo )
        {
            List<DatabaseBase.Job> dbJobs = new List<DatabaseBase.Job>();

            // Accounts
            {
                Job job = new Job();
                // IF NOT EXISTS matters because createStartupTables always starts from version 0,
                // so every step runs again on each startup and must leave existing tables alone.
                job.sql = "CREATE TABLE IF NOT EXISTS Accounts (" +
                            "name varchar(20), " +
                            "password varchar(20), " +
                            "accountId  int, " +
                            "UNIQUE(name) );";
                dbJobs.Add( job );
            }

            // ClientConfig
            {
                Job job = new Job();
                job.sql = "CREATE TABLE IF NOT EXISTS ClientConfig (" +
                            "version int, " +
                            "id int, " +
                            "name varchar(32), " +
                            "data TEXT, " +
                            "UNIQUE(name) " +
                            ");";
                dbJobs.Add( job );
            }
        
            // KeyValue
            {
                Job job = new Job();
                // The table name comes from KeyValue.tableKeyValDevice; no step here creates the
                // keyValUser table.
                job.sql = "CREATE TABLE IF NOT EXISTS " + KeyValue.tableKeyValDevice + " (" +
                            "hash    int, " +
                            "key     text, " +
                            "value   text, " +
                            "UNIQUE(key) " +
                            ");";
                dbJobs.Add( job );
            }

        
            // SaveData
            {
                Job job = new Job();
                // UNIQUE(accountId) keeps one save row per account, which UpdateSaveData's INSERT
                // OR REPLACE relies on to overwrite it.
                job.sql = "CREATE TABLE IF NOT EXISTS SaveData (" +
                            "accountId int, " +
                            "version int, " +
                            "timestamp int, " +
                            "generationCount int, " +
                            "rawData BLOB, " +
                            "hash BLOB, " +
                            "UNIQUE(accountId) " +
                            ");";
                dbJobs.Add( job );
            }

            versionUpdatingTo = 1;
            return dbJobs.ToArray();
        }

        DatabaseBase.Job[] UpdateToVersion2( out int versionUpdatingTo )
        {
            // This table has no key column; rows are told apart only by rowid, which
            // ReadUploadToServer returns.
            var create = new Job
            {
                            sql =   "CREATE TABLE IF NOT EXISTS UploadToServer (" +
                                    "rawData     BLOB, " +
                                    "extraText   TEXT " +
                                    ");"
            };
            versionUpdatingTo = 2;
            return new Job[] { create };
        }

        DatabaseBase.Job[] UpdateToVersion3( out int versionUpdatingTo )
        {
            var create = new Job
            {
                sql = "CREATE TABLE IF NOT EXISTS MissionPat (" +
                "key     TEXT, " +
                "data    TEXT, " +
                "UNIQUE(key) " +
                ");",
            };
            versionUpdatingTo = 3;
            return new Job[] { create };
        }

        DatabaseBase.Job[] UpdateToVersion4( out int versionUpdatingTo )
        {
            var create = new Job
            {
                sql = "CREATE TABLE IF NOT EXISTS GhostData (" +
                "multiplayerVersion int, " +
                "arenaId     int, " +
                "qualifierId int, " +
                "spot        int, " +
                "timestamp   int, " +
                "score       int, " +
                "distance    int, " +
                "characterId int, " +
                "runId       int, " +
                "rawData     BLOB " +
                ");",
            };
            versionUpdatingTo = 4;
            return new Job[] { create };
        }

        public Database()
        {
            // Awake starts the worker thread that runs the queued jobs.
            runThread = true;
            threadResetEvent = new System.Threading.ManualResetEvent( false );
            dbThread = new System.Threading.Thread( threadFunc );
        }

        protected override void createStartupTables()
        {
            int version = 0;
            // With OngoingVersion 4 the loop runs four steps, 0 to 1, 1 to 2, 2 to 3 and 3 to 4,
            // and stops once version reaches 4; the final else handles version 3.
            while( version < OngoingVersion() )
            {
                DatabaseBase.Job[] jobs;
                if( version == 0 )
                    jobs = updateToVersion1( out version );
                else if( version == 1 )
                    jobs = UpdateToVersion2( out version );
                else if( version == 2 )
                    jobs = UpdateToVersion3( out version );
                else
                    jobs = UpdateToVersion4( out version );
                // Jobs are queued in version order and not awaited here.
                foreach( DatabaseBase.Job job in jobs )
                    executeAsync( job );
            }
            Job stamp = executeJustOnce();
            // Queued after all schema jobs; dbReady becomes true only if this job finished with
            // JobDoneBase.Done, while startupDone is set whatever the outcome.
            stamp.onDone = ( job ) => { dbReady = job.done == (byte)JobDoneBase.Done; startupDone = true; };
            executeAsync( stamp );
        }

        protected override void init()
        {
            base.init();
            instance = this;
            // Keeps this component's gameObject alive across scene loads so instance stays valid.
            UnityEngine.Object.DontDestroyOnLoad( this.gameObject );
        }

        void Start()
        {
            init();
        }

        protected override int OngoingVersion() { return DatabaseVersion; }

        public System.Collections.IEnumerator load1()
        {
            LoadDBJob job = new LoadDBJob();
            // Tells LoadDBJob whether the target platform is Android and waits until its coroutine
            // finishes.
            yield return StartCoroutine( job.run( targetPlatform == RuntimePlatform.Android ) );
            dbReady = false;
            if( job._success )
            {
                // dbReady was just cleared; on success the loaded bytes go to copyOrCreateEmptyDb,
                // on failure only an error is logged.
                copyOrCreateEmptyDb( job._data );
            }
            else
            {
                job.LogError();
            }
        }

        public System.Collections.IEnumerator load2()
        {
            if( DatabaseMeta.IsVersionIdentical() )
            {
                // The previous startNextJobTypeAllowed value is saved and restored so other job
                // types are paused only while item stats are read.
                bool prevWork = startNextJobTypeAllowed;
                startNextJobTypeAllowed = false;

                ReadItemStats rjob = new ReadItemStats();
                StartCoroutine( rjob.run() );
                // Polls once per frame until the read job reports m_done.
                while( rjob.m_done == false )
                    yield return null;
                this.itemStatsDict = rjob.itemStatsDict;

                startNextJobTypeAllowed = prevWork;
            }
        }

        protected override bool openDatabase()
        {
            bool status = base.openDatabase();
            // load1 starts only after the base class opened the database successfully.
            if( status )
                StartCoroutine( load1() );
            return status;
        }

        protected override void quitting()
        {
        }
    }
}

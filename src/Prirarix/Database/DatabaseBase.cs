/*
 * Runs SQLite statements for a Unity game through Job objects, queued for a background worker
 * thread or run at once on the calling thread. A Job's overrides bind parameters before the
 * statement steps and read each result row while it steps. Callers hand jobs to executeAsync,
 * singly or as a transaction group. On each pass the worker runs groups before single jobs, sets
 * each job's done code, may call onDoneThreaded on the worker, and moves the job to jobsDone,
 * where Update on the main thread calls its onDone and drops it. The synchronous executeSelect and
 * executeNonSelect share db.myLock with the worker, and the class also builds the account, client
 * configuration, key-value and table setup jobs.
 */
using UnityEngine;

using System;
using System.Collections.Generic;
using System.Threading;
using System.Collections;
using System.IO;

namespace Prirarix.Database
{
	public abstract partial class DatabaseBase : MonoBehaviour
	{
        /// <summary>
        /// Singleton handle set first in Awake; the nested job classes and SettingSave reach the
        /// database only through it, so it must be set before any of them is used.
        /// </summary>
        public static DatabaseBase _instance;

        /// <summary>
        /// Connection created in Awake from filepath; its myLock object serializes every statement
        /// run by the worker thread and by the synchronous execute methods.
        /// </summary>
        [System.NonSerialized]
        public SQLite db;
        /// <summary>
        /// Full path of the database file, set by SetDatabasePath before the connection is created.
        /// </summary>
        protected string filepath;

        [System.NonSerialized]
        public bool startupDone = false;
        /// <summary>
        /// Set to 1 by openDatabase when the connection is not open.
        /// </summary>
        [System.NonSerialized]
        public int startupError = 0;
        [System.NonSerialized]
        public bool errorMessageShown = false;

	    /// <summary>
	    /// When runThread is true at Awake, dbThread and threadResetEvent must already exist,
	    /// because Awake starts the one and signals the other without null checks.
	    /// </summary>
	    protected Thread dbThread = null;
	    protected bool runThread = false;
	    /// <summary>
	    /// Wakes the worker when work is queued or it should stop; the worker resets it before
	    /// checking the queues and blocks on it only when both queues are empty.
	    /// </summary>
	    protected ManualResetEvent threadResetEvent = null;
        protected int threadSleepMillis = 50;

        /// <summary>
        /// Outcome codes stored in Job.done as a byte; NotDone is 0, so any code above NotDone
        /// means the job finished, with or without error, and is ready for its onDone callback.
        /// </summary>
        public enum JobDoneBase : short
        {
			NotDone,
			Done,
			DatabaseNotOpen,
			PrepareFailed,
			BindValuesFail,
			ReadValuesFail,
			ExecuteFail,
			CustomCheckFailed,
		}

        /// <summary>
        /// Single jobs waiting for the worker, run one at a time in the order added; guarded by
        /// locking the list itself while the worker runs.
        /// </summary>
        protected List<Job> jobsWaiting = new List<Job> ();
		/// <summary>
		/// Transaction groups waiting for the worker, taken before single jobs on each pass.
		/// </summary>
		protected List<Job[]> jobsWaiting_transaction = new List<Job[]> ();
	    /// <summary>
	    /// Finished jobs waiting for Update to call onDone; the worker adds to it under lock
	    /// (jobsDone).
	    /// </summary>
	    protected List<Job> jobsDone = new List<Job>();
        private List<Job> _jobs;
        private List<Job[]> _jobs_transaction;
		/// <summary>
		/// Client configuration rows, null until JobDone_ReadClientConfig stores a loaded list;
		/// findClientConfig returns null while it is null.
		/// </summary>
		[System.NonSerialized]
		public List<ClientConfig>	listClientconfig = null;
		/// <summary>
		/// When true, OnApplicationQuit leaves the connection open, so OnApplicationQuitExternal
		/// has to close it.
		/// </summary>
		[System.NonSerialized]
		public bool applicationQuitExternalControl = false;

		[System.NonSerialized]
		public List<AccountData>	listAccounts = null;

		[System.NonSerialized]
        public SettingSave settingsDevice = null;

        [System.NonSerialized]
        private List<Job> _jobsDone;

        /// <summary>
        /// Callback type for onDone, run on the main thread by Update, and for onDoneThreaded, run
        /// on the worker thread.
        /// </summary>
        public delegate void OnDoneDelegate(Job job);

		public partial class Job
        {
            public short id = 0;
			/// <summary>
			/// Values for the read flag: READ routes a queued job through executeSelect_noLock,
			/// WRITE_ONLY through executeNonSelect_noLock, which steps once and never calls
			/// readValues.
			/// </summary>
			protected const bool READ = true;
			protected const bool WRITE_ONLY = false;
			public bool					read = false;	//true if reading, false if only writing
			
			public int					instanceID = 0;		//only set to be shown in debug
			private static int			_instanceID = 0;	//internal counter
			
			public int					maxSteps = 0;
			
            /// <summary>
            /// Statement handle and running index used by the sequential read and write helpers;
            /// readValues and writeValues reset the index to 0, so the first helper call uses index
            /// 1.
            /// </summary>
            private System.IntPtr ptr = System.IntPtr.Zero;
            private int c = 0;

            /// <summary>
            /// Set to the connection's last insert rowid after a successful non-select, or by a
            /// readAction; in a transaction group the first job's value also chooses which entry is
            /// handled beside it.
            /// </summary>
            public long returnRowid = 0;
			
			/// <summary>
			/// Finished state as a JobDoneBase code; errors becomes 1 through check or the
			/// transaction failure handling.
			/// </summary>
			public byte					done = (byte)JobDoneBase.NotDone;
			public byte					errors = (byte)0x0;
            /// <summary>
            /// When 1 and the job finished Done, the worker passes it to
            /// DatabaseBase.onDoneThreaded on the worker thread, without waiting for Update.
            /// </summary>
            public byte onDoneThreaded = 0x0;
			public OnDoneDelegate		onDone = null;
			
			/// <summary>
			/// Base jobs run their sql field; the subclasses here return their own statement field
			/// instead.
			/// </summary>
			public virtual string getStatement () { return sql; }
			
			/// <summary>
			/// have to override these two, to add read/write values for each type of job
			/// </summary>
            protected virtual void _readValues() { }
            protected virtual void _writeValues() { }

			/// <summary>
			/// this is only called by the database, do not call this directly
			/// </summary>
			public void readValues (System.IntPtr ptr)
			{
				// Called by executeSelect_noLock once per row, after that row was stepped;
				// rowPending lets a Read call inside _readValues return this current row first
				// instead of stepping past it.
				this.ptr = ptr;
				this.c = 0;
				this.rowPending = true;
				_readValues();
			}
			
			/// <summary>
			/// this is only called by the database, do not call this directly
			/// </summary>
			public void writeValues (System.IntPtr ptr)
			{
				// Called once before stepping; values are bound in the order _writeValues calls
				// the write helpers, so that order must match the ? placeholders in the statement.
				this.ptr = ptr;
				this.c = 0;
				_writeValues();
			}
			/// <summary>
			/// Number of values bound or columns read since the last readValues or writeValues;
			/// three writeString calls leave it at 3.
			/// </summary>
			public int ParametersBindCount()
			{
				return this.c;
			}

			//READ
			public short readInt16()
			{
				// Each read helper advances c before reading, so the first call in a row reads
				// index 1, the second index 2, and so on; the order of calls must match the
				// selected columns.
				return SQLite.getInt16 (ptr, ++c);
			}
			
			public int readInt32()
			{
				return SQLite.getInt32 (ptr, ++c);
			}
			
			public long readInt64()
			{
				return SQLite.getInt64 (ptr, ++c);
			}
			
			public float readFloat()
			{
				return SQLite.getFloat (ptr, ++c);
			}
			
			public double readDouble()
			{
				return SQLite.getDouble (ptr, ++c);
			}
			
			public string readString()
			{
				return SQLite.getStringFromJNI (ptr, ++c);
			}
			
			public byte[] readByteArray()
			{
				return SQLite.getByteArray (ptr, ++c);
			}
			
			
			//WRITE
			public void writeInt16(short value)
			{
				// Write helpers advance c the same way: the first call binds parameter 1, which is
				// the first ? in the statement.
				SQLite.bindInt16(ptr, ++c, value);
			}
			
			public void writeInt32(int value)
			{
				SQLite.bindInt32(ptr, ++c, value);
			}
			
			public void writeInt64(long value)
			{
				SQLite.bindInt64(ptr, ++c, value);
			}
			
			public void writeFloat(float value)
			{
				SQLite.bindFloat(ptr, ++c, value);
			}
			
			public void writeDouble(double value)
			{
				SQLite.bindDouble(ptr, ++c, value);
			}
			
			public void writeByteArray(byte[] value)
			{
				SQLite.bindBytes(ptr, ++c, value);
			}
			
			public void writeString(string value)
			{
				SQLite.bindString(ptr, ++c, value);
			}

			public string sql;
			private bool rowPending;

			/// <summary>
			/// Records a failure without throwing: a false ok sets errors to 1, and with setDone
			/// also marks the job DatabaseNotOpen, which counts as finished for Update.
			/// </summary>
			public void check(bool ok, bool setDone)
			{
				if (ok)
					return;
				errors = 0x1;
				if (setDone)
					done = (byte)JobDoneBase.DatabaseNotOpen;
			}

			// Row reader and binder by 0-based column / parameter index, on the statement being run.
			protected Job parser { get { return this; } }
			/// <summary>
			/// Both return the job itself, so parser.GetString(0) and cmd.BindParameterValue(0, x)
			/// act on the same statement handle as the sequential helpers.
			/// </summary>
			protected Job cmd { get { return this; } }

			/// <summary>
			/// Returns true once for the row already fetched by the select loop, then steps the
			/// statement itself and returns true while SQLite reports another row; rows consumed
			/// here are not seen again by the loop in executeSelect_noLock.
			/// </summary>
			public bool Read()
			{
				if (rowPending)
				{
					rowPending = false;
					return true;
				}
				return SQLite.step(ptr) == SQLite.SQLITE_ROW;
			}

			/// <summary>
			/// Index-based readers add 1 to i and leave c alone, so mixing them with the sequential
			/// helpers does not shift those.
			/// </summary>
			public int GetInt32(int i) { return SQLite.getInt32(ptr, i + 1); }
			public long GetInt64(int i) { return SQLite.getInt64(ptr, i + 1); }
			public string GetString(int i) { return SQLite.getStringFromJNI(ptr, i + 1); }
			public byte[] GetBytes(int i) { return SQLite.getByteArray(ptr, i + 1); }

			public string GetString(int i, out bool isNull)
			{
				isNull = SQLite.sqlite3_column_type(ptr, i) == SQLite.SQLITE_NULL;
				return GetString(i);
			}

			/// <summary>
			/// Index-based binding: i = 0 binds parameter 1, and c is not advanced.
			/// </summary>
			public void BindParameterValue(int i, int value) { SQLite.bindInt32(ptr, i + 1, value); }
			public void BindParameterValue(int i, long value) { SQLite.bindInt64(ptr, i + 1, value); }
			public void BindParameterValue(int i, string value) { SQLite.bindString(ptr, i + 1, value); }
			public void BindParameterValue(int i, byte[] value) { SQLite.bindBytes(ptr, i + 1, value); }
		}
		
		/// <summary>
		/// Stores the first column of each row in value, which therefore ends as the last row's;
		/// readValues is only called when the job runs as a select, which needs read set to true
		/// first.
		/// </summary>
		public class JobReadInt:Job
		{
			public string statement = null;
			
			public int value;
			
			public override string getStatement()
			{
				return statement;
			}
			
			protected override void _readValues ()
			{
				value = readInt32();
			}
			
			protected override void _writeValues ()
			{
			}
		}
		
		/// <summary>
		/// Binds value to the first placeholder and, when run as a select, overwrites value with
		/// the first column of each row, so after several rows it holds the last one.
		/// </summary>
		public class JobReadString:Job
		{
			public string statement = null;
			
			public string value = null;
			
			public override string getStatement()
			{
				return statement;
			}
			
			protected override void _readValues ()
			{
				value = readString ();
			}
			
			protected override void _writeValues ()
			{
				writeString (value);
			}
		}
		
		public class JobWriteDummy:Job
		{
			public string statement = null;
			
			public override string getStatement()
			{
				return statement;
			}
			
			protected override void _readValues ()
			{
			}
			
			protected override void _writeValues ()
			{
			}
		}

		/// <summary>
		/// Job whose binding and row reading are supplied as lambdas; the lambdas built in this
		/// class capture the job itself to call its write and read helpers.
		/// </summary>
		protected class JobAction:Job
		{
			public string statement = null;
			public System.Action writeAction = null;
			public System.Action readAction = null;
			
			public override string getStatement()
			{
				return statement;
			}
			
			protected override void _readValues ()
			{
				if (readAction != null)
					readAction ();
			}
			
			protected override void _writeValues ()
			{
				if (writeAction != null)
					writeAction ();
			}
		}

        /// <summary>
        /// Collects the name of each table listed in sqlite_master, one per row, into listData,
        /// creating the list on the first row.
        /// </summary>
        public class DestroyAllTables : Job
        {
            const string statement = "SELECT name FROM sqlite_master WHERE type = 'table';";

            bool quitAfter = false;
            public List<string> listData;

            public override string getStatement()
            {
                return statement;
            }

            protected override void _readValues()
            {
                if (listData == null)
                    listData = new List<string> ();
                listData.Add (readString ());
            }

            protected override void _writeValues()
            {
            }

            /// <summary>
            /// With quitAfter it runs createStartupTables on the calling thread and queues a
            /// placeholder account and a client configuration load; otherwise it starts
            /// ClearDatabaseWithoutQuitting, which rebuilds tables over later frames.
            /// </summary>
            static void OnDoneThreaded(Job job)
            {
                if (((DestroyAllTables)job).quitAfter)
                {
                    Debug.Log("Looking for tables to destroy in database in thread " + job);
                    _instance.createStartupTables();
                    _instance.executeAsync(_instance.createAccount(null, false));
                    _instance.executeAsync(_instance.loadClientConfigs(false));

                }
                else
                    _instance.StartCoroutine(_instance.ClearDatabaseWithoutQuitting());
            }

            static void OnDoneMainThread(Job job)
            {

            }
        }

        /// <summary>
        /// The base setup only checks that the connection is open; subclasses can extend it.
        /// </summary>
        protected virtual void init()
        {
            openDatabase();
        }

        // --------------- Settings -----------------------

        public class SettingSave
        {
            /// <summary>
            /// Setting slots: slot i holds the setting with key i + 10000, and only slots below max
            /// are reachable through get and set.
            /// </summary>
            KeyValue[] values = null;

            /// <summary>
            /// Pending edit count: set adds one for each non-null change, and saveChanged subtracts
            /// one for each slot it writes.
            /// </summary>
            int _numChanged = 0;
            public int numChanged
            {
                get
                {
                    return _numChanged;
                }
            }

            long userID;

            int max;

            /// <summary>
            /// Maps a key to a slot by subtracting 10000: get(10003) reads slot 3, while keys below
            /// 10000 or at or above 10000 + max, and empty slots, return null.
            /// </summary>
            public string get(int index)
            {
                index = index - 10000;
                if (index >= 0 && index < max)
                    return (values[index] != null) ? values[index].value : null;
                else
                    return null;
            }

            /// <summary>
            /// Takes a raw slot index, not a key, and does no range check, so getInstance(3) and
            /// get(10003) refer to the same slot.
            /// </summary>
            public KeyValue getInstance(int index)
            {
                return (values[index] != null) ? values[index] : null;
            }

            /// <summary>
            /// Only changes a slot that already holds a KeyValue. A different non-null value marks
            /// it unsaved, stamps the current ticks and counts one change; setting null clears the
            /// value and subtracts one from the count without touching inDatabase or the timestamp.
            /// </summary>
            public void set(int index, string val)
            {
                index = index - 10000;
                if (index >= 0 && index < max && values[index] != null)
                {
                    if (values[index].value != val)
                    {
                        if (val != null)
                        {
                            values[index].value = val;
                            values[index].inDatabase = false;
                            values[index].timestamp = DateTime.Now.Ticks;
                            _numChanged++;
                        }
                        else
                        {
                            _numChanged--;
                            values[index].value = val;
                        }
                    }
                }
            }

            /// <summary>
            /// Builds insert jobs for slots never written and, for written slots whose timestamp is
            /// newer than the last saved one, runs the update at once through UpdateKeyvalue.
            /// Inserted slots are marked inDatabase before their job runs. Returns null when
            /// nothing is pending or no insert was needed; with listOut the new jobs are appended
            /// there and the array holds the whole list.
            /// </summary>
            public Job[] saveChanged(List<Job> listOut = null)
            {
                if (numChanged > 0)
                {
                    List<Job> listJob = null;
                    if (listOut == null)
                        listJob = new List<Job>();
                    else
                        listJob = listOut;
                    for (int i = 0; i < max; i++)
                    {
                        if (values[i] == null)
                            continue;
                        if (!values[i].inDatabase)
                        {
                            if (values[i].value != null)
                            {
                                if (DebugFlags.DATABASE)
                                    Debug.Log("Send new entry to database with key: " + (i + 10000) + " value: " + values[i].value);
                                listJob.Add(_instance.createKeyvalue(10000 + i, values[i].value, userID));
                                _numChanged--;
                                values[i].inDatabase = true;
                            }
                        }
                        else if (values[i].timestamp > values[i].timestamp_database)
                        {
                            if (DebugFlags.DATABASE)
                                Debug.Log("Send update entry to database with key: " + (i + 10000) + " value: " + values[i].value);
                            // Runs synchronously under db.myLock, so a call from the main thread
                            // waits for any statement the worker is running.
                            long xb = _instance.UpdateKeyvalue(values[i].value, userID, values[i].dbindex, i + 10000);
                            if (DebugFlags.DATABASE)
                                Debug.Log("Update returned: " + xb);
                            _numChanged--;
                            // Moving timestamp_database past the edit timestamp makes later saves
                            // skip this slot until set changes it again.
                            values[i].timestamp_database = DateTime.Now.Ticks;
                        }
                    }
                    if (listJob.Count > 0)
                        return listJob.ToArray();
                }
                return null;
            }

            /// <summary>
            /// Builds an insert job for every slot with a value and a dbindex of 0 or less,
            /// scanning the whole array rather than only the first max slots; each job's instanceID
            /// is the slot index for logging, and null means nothing to add.
            /// </summary>
            public Job[] addMissingKeysToDatabase()
            {
                List<Job> listJob = null;
                for (int i = 0; i < values.Length; i++)
                {
                    if (values[i] == null || values[i].value == null)
                        continue;
                    if (values[i].dbindex <= 0)
                    {
                        if (listJob == null)
                            listJob = new List<Job>();
                        Job job = _instance.createKeyvalue(10000 + i, values[i].value, userID);
                        job.instanceID = i;
                        listJob.Add(job);
                        // Clears inDatabase for the slot, which saveChanged reads as not yet
                        // written.
                        values[i].inDatabase = false;
                    }
                }
                if (listJob != null)
                    return listJob.ToArray();
                return null;
            }
        }

        // ==========================================

        private void Awake()
		{
			// Publishes the singleton before anything else so nested jobs can reach it, then
			// creates the connection at the persistent data path.
			_instance = this;
            SetDatabasePath();
            db = new SQLite(filepath);
            // The worker starts only when runThread was already true before Awake.
            if (runThread)
            {
                dbThread.Start();
                dbThread.IsBackground = true;    //make sure the thread is a background process, so it will be closed when the app is closed
                threadResetEvent.Set();
            }
            if (DebugFlags.DATABASE)
                Debug.Log("DATABASE: Database initiated at: " + filepath);
        }

        protected virtual int OngoingVersion()
        {
            return 0;
        }

		/// <summary>
		/// Reports a closed connection by setting startupError to 1 and calling ShowError(1); it
		/// does not try to reopen.
		/// </summary>
		protected virtual bool openDatabase()
		{
			if (db.isOpen)
				return true;
			startupError = 1;
			ShowError(1);
			return false;
		}
		
		
		/// <summary>
		/// Main-thread dispatcher: calls onDone for each finished job and removes it, while jobs
		/// still NotDone stay for a later frame. Callbacks run while jobsDone is locked, so the
		/// worker waits to add finished jobs until they return.
		/// </summary>
		void Update()
		{
            if (runThread)
            {
                // The worker adds to jobsDone under this lock.
                lock (jobsDone)
                if (jobsDone.Count > 0)
                {
                    for (int i = 0; i < jobsDone.Count; i++)
                    {
                        if (jobsDone[i].done > (byte)JobDoneBase.NotDone)
                        {
                            if (jobsDone[i].onDone != null)
                            {
                                try
                                {
                                    jobsDone[i].onDone(jobsDone[i]);
                                }
                                catch (System.Exception e)
                                {
                                    Debug.LogError("executeAsync (code exception): Database job " + jobsDone[i].id + " (" + jobsDone[i].getStatement() + ") didn't catch the exception of this code: (all following database jobs are canceled)\n" + e.Message + "\n" + e.StackTrace);
                                    // A throwing callback cancels everything not yet started by
                                    // clearing both waiting queues; the failing job is still
                                    // removed below.
                                    lock (jobsWaiting) jobsWaiting.Clear();
                                    lock (jobsWaiting_transaction) jobsWaiting_transaction.Clear();
                                }
                            }
                            // Decrementing i after the removal keeps the job that slid into index
                            // i from being skipped.
                            jobsDone.RemoveAt(i--);
                        }
                    }
                }
            }
            else
                checkFinishedJobs();
		}

        /// <summary>
        /// The same dispatch without locks, used by Update when no worker thread runs.
        /// </summary>
        public void checkFinishedJobs()
        {
            if (jobsDone.Count > 0)
            {
                for (int i = 0; i < jobsDone.Count; i++)
                {
                    if (jobsDone[i].done > (byte)JobDoneBase.NotDone)
                    {
                        if (jobsDone[i].onDone != null)
                        {
                            try
                            {
                                jobsDone[i].onDone(jobsDone[i]);
                            }
                            catch (System.Exception e)
                            {
                                Debug.LogError("executeAsync (code exception): Database job " + jobsDone[i].id + " (" + jobsDone[i].getStatement() + ") didn't catch the exception of this code: (all following database jobs are canceled)\n" + e.Message + "\n" + e.StackTrace);
                                jobsWaiting.Clear();
                                jobsWaiting_transaction.Clear();
                            }
                        }
                        jobsDone.RemoveAt(i--);
                    }
                }
            }
        }

		/// <summary>
		/// Stops the worker, wakes it in case it waits on the event, and joins it so its final
		/// drain finishes before the connection closes.
		/// </summary>
		private void OnDestroy()
		{
			runThread = false;
			threadResetEvent?.Set();
			if (dbThread?.IsAlive == true) dbThread.Join();
			db.close ();
		}

        /// <summary>
        /// Spins setting the event until jobsWaiting is empty or the worker has exited, so queued
        /// single jobs get run before the close; the transaction queue is not checked.
        /// </summary>
        public void OnApplicationQuit()
        {
            runThread = false;
            while (jobsWaiting.Count > 0 && dbThread?.IsAlive == true) threadResetEvent.Set();
            if (!applicationQuitExternalControl)
                db.close();
        }

        /// <summary>
        /// The same drain as OnApplicationQuit, but it always closes; the counterpart for when
        /// applicationQuitExternalControl kept the connection open.
        /// </summary>
        public void OnApplicationQuitExternal()
        {
            runThread = false;
            while (jobsWaiting.Count > 0 && dbThread?.IsAlive == true) threadResetEvent.Set();
            db.close();
        }

        /// <summary>
        /// The file sits in Unity's persistent data folder under a fixed name, so every instance of
        /// this component opens the same file.
        /// </summary>
        void SetDatabasePath()
        {
            filepath = System.IO.Path.Combine(Application.persistentDataPath, "bs.db");
        }

        protected abstract void quitting();

        /// <summary>
        /// True when no finished job waits for its callback; jobs still queued or running are not
        /// counted.
        /// </summary>
        public bool allJobsDone()
        {
            return jobsDone.Count == 0;
        }

        /// <summary>
        /// Codes 1 and 2 only set errorMessageShown; any other code does nothing.
        /// </summary>
        public void ShowError(int code)
        {
            switch (code)
            {
                case 1:
                    errorMessageShown = true;
                    
                    break;
                case 2:
                    errorMessageShown = true;

                    break;
            }
        }

		/// <summary>
		/// Transaction markers as plain jobs; END TRANSACTION is SQLite's synonym for COMMIT, and
		/// both must share the queue of the statements between them to keep their order.
		/// </summary>
		public Job begin()
		{
			return new JobWriteDummy () { statement = "BEGIN TRANSACTION" };
		}
		
		public Job commit()
		{
			return new JobWriteDummy () { statement = "END TRANSACTION" };
		}
		
		/// <summary>
		/// Queues a job for the worker and wakes it; null is ignored.
		/// </summary>
		public void executeAsync(Job job)
        {
			if (job == null)
				return;
            if (DebugFlags.DATABASE)
                Debug.Log("DATABASE executeSelect (add job, id=" + job.id + "): " + job.instanceID + ":" + job.getStatement());
            if (runThread)
            {
                lock (jobsWaiting)
                    jobsWaiting.Add(job);
                threadResetEvent.Set();
            }
            else
                jobsWaiting.Add(job);
		}
		
		/// <summary>
		/// Wraps a raw statement in a JobWriteDummy, queues it and returns it; null returns null
		/// and queues nothing.
		/// </summary>
		public Job executeAsync(string statement)
		{
			if (statement == null)
				return null;
			
			JobWriteDummy job = new JobWriteDummy () { statement = statement };
            executeAsync(job);
            return job;
		}
		
		/// <summary>
		/// Queues an array as one transaction group; null is ignored.
		/// </summary>
		public void executeAsync(Job[] jobs)
		{
			if (jobs == null)
				return;
			
            if (runThread)
            {
                lock (jobsWaiting_transaction)
                    jobsWaiting_transaction.Add(jobs);
                threadResetEvent.Set();
            }
            else
                jobsWaiting_transaction.Add(jobs);
		}

        /// <summary>
        /// Resetting the event before checking the queues means a Set that lands after the check
        /// leaves it signaled, so WaitOne returns at once instead of missing that job.
        /// </summary>
        protected void threadFunc()
        {
            while (runThread)
            {
                threadResetEvent.Reset();

                if (jobsWaiting.Count == 0 && jobsWaiting_transaction.Count == 0)
                {

                    threadResetEvent.WaitOne();
                    continue;
                }

                threadFunc_checkJobs();
            }
            // Jobs still waiting when runThread is cleared run before the thread ends: OnApplicationQuit waits for them.
            threadFunc_checkJobs();

            if (DebugFlags.DATABASE)
                Debug.Log("DATABASE thread quit");
        }

        /// <summary>
        /// Each job or group is read from the head of its list under that list's lock and removed
        /// only after it finished, so no list lock is held while SQL runs.
        /// </summary>
        private void threadFunc_checkJobs()
        {
            while (jobsWaiting_transaction.Count > 0)
            {
                Job[] jobs;
                lock (jobsWaiting_transaction)
                {
                    if (jobsWaiting_transaction.Count == 0)
                        break;
                    jobs = jobsWaiting_transaction[0];
                }

                if (DebugFlags.DATABASE)
                            Debug.Log("DATABASE select IE (start job): " + jobs[0].instanceID + ":" + jobs[0].getStatement());

				// Only jobs[0] runs a statement; the other entries take on its outcome. Its
				// returnRowid, when between 1 and jobs.Length - 1, picks one entry handled beside
				// it. Example: four jobs with returnRowid 2 fail as jobs[0] and jobs[2]
				// ExecuteFail, jobs[1] and jobs[3] PrepareFailed.
				if (!executeNonSelect(jobs [0]))
				{
                    jobs[0].done = (byte)JobDoneBase.ExecuteFail;
                    jobs[0].errors = 0x1;
                    if (jobs[0].returnRowid > 0 && jobs[0].returnRowid < jobs.Length)
                    {
                        jobs[jobs[0].returnRowid].done = (byte)JobDoneBase.ExecuteFail;
                        jobs[jobs[0].returnRowid].errors = 0x1;
                    }
                    lock (jobsDone) jobsDone.Add(jobs[0]);
                    if (jobs[0].returnRowid > 0 && jobs[0].returnRowid < jobs.Length)
                        lock (jobsDone) jobsDone.Add(jobs[jobs[0].returnRowid]);
                    //the job could not be done, so the whole transaction is not done
                    for (int i = 1; i < jobs.Length; i++)
                    {
                        if (i != jobs[0].returnRowid && jobs[i] != null)
                        {
                            jobs[i].done = (byte)JobDoneBase.PrepareFailed;
                            jobs[i].errors = 0x1;
                            lock (jobsDone) jobsDone.Add(jobs[i]);
                        }
                    }
                    // After a failure a commit job goes onto the single-job queue, behind the
                    // single jobs already waiting there.
                    if (jobs.Length > 0)
                        executeAsync(commit());
				}
				else
				{
                    // On success, the first job, the entry at jobs[0].returnRowid (if that index
                    // is in range and not 0) and then the remaining entries in reverse order reach jobsDone.
                    // Callbacks therefore fire in that order, not in array order.
                    jobs[0].done = (byte)JobDoneBase.Done;
                    // The threaded callback runs here on the worker, before Update sees the job.
                    if (onDoneThreaded != null && jobs[0].onDoneThreaded == 0x1)
                        onDoneThreaded(jobs[0]);
                    if (jobs[0].returnRowid > 0 && jobs[0].returnRowid < jobs.Length)
                    {
                        jobs[jobs[0].returnRowid].done = (byte)JobDoneBase.Done;
                        lock (jobsDone) jobsDone.Add(jobs[jobs[0].returnRowid]);
                        if (onDoneThreaded != null && jobs[jobs[0].returnRowid].onDoneThreaded == 0x1)
                            onDoneThreaded(jobs[jobs[0].returnRowid]);
                    }
                    lock (jobsDone) jobsDone.Add(jobs[0]);

                    // Example: four jobs with returnRowid 2 reach jobsDone as 2, 0, 3, 1; null
                    // entries are skipped.
                    for (int i = jobs.Length - 1; i >= 1; i--)
                    {
                        if (i != jobs[0].returnRowid && jobs[i] != null)
                        {
                            jobs[i].done = (byte)JobDoneBase.Done;
                            lock (jobsDone) jobsDone.Add(jobs[i]);
                        }
                    }
                }
                lock (jobsWaiting_transaction)
                    jobsWaiting_transaction.Remove(jobs);
            }

            while (jobsWaiting.Count > 0)
            {
                Job job;
                lock (jobsWaiting)
                {
                    if (jobsWaiting.Count == 0)
                        break;
                    job = jobsWaiting[0];
                }
                // Holding db.myLock for the whole job keeps synchronous executeSelect and
                // executeNonSelect calls from other threads waiting; the lock is reentrant, so
                // code inside readValues may call them on this thread.
                lock (db.myLock)
                if (job.read)
                {
                    if (executeSelect_noLock(job))
                        job.done = (byte)JobDoneBase.Done;
                }
                else
                {
                    if (executeNonSelect_noLock(job))
                        job.done = (byte)JobDoneBase.Done;
                }
                // Only Done jobs get the threaded callback; failed jobs still go to jobsDone so
                // their onDone runs.
                if (job.done == (byte)JobDoneBase.Done && onDoneThreaded != null && job.onDoneThreaded == 0x1)
                    onDoneThreaded(job);
                lock (jobsDone) jobsDone.Add(job);
                // Removal by reference after the job finished lets executeAsync keep adding at the
                // tail meanwhile.
                lock (jobsWaiting) jobsWaiting.Remove(job);
            }
        }

        /// <summary>
        /// Synchronous one-off statement; returns false without running it when the connection is
        /// closed.
        /// </summary>
        public bool executeNonSelect(string statement)
        {
            if (!db.isOpen)
            {
                if (DebugFlags.DATABASE)
                    Debug.Log("DATABASE executeNonSelect failed, because database was closed. " + statement);
                return false;
            }
            JobWriteDummy job = new JobWriteDummy() { statement = statement };
            return executeNonSelect(job, true);
        }

        /// <summary>
        /// Runs on the calling thread under db.myLock; with the connection closed it only records
        /// errors and, if setDone, the DatabaseNotOpen state.
        /// </summary>
        public bool executeNonSelect(Job job, bool setDone = false)
        {
            if (!db.isOpen)
            {
                System.String logStatement = null;
                if (DebugFlags.DATABASE)
                    logStatement = job.getStatement();
                job.check(false, setDone);
                if (DebugFlags.DATABASE)
                    Debug.Log("DATABASE executeNonSelect "+job.instanceID+" failed, because database was closed. " + logStatement);
                return false;
            }

            bool res;
            lock (db.myLock)
                res = executeNonSelect_noLock(job);
            return res;
        }

        /// <summary>
        /// The caller must hold db.myLock. Every exit sets done above NotDone, as PrepareFailed,
        /// BindValuesFail, ExecuteFail or Done, so Update dispatches the job either way.
        /// </summary>
        public bool executeNonSelect_noLock(Job job)
        {
            if (DebugFlags.DATABASE)
            {
                Debug.Log("DATABASE executeNonSelect (execute): " + job.instanceID + ":" + job.getStatement());
			}
			
            System.IntPtr prep;

			//prepare the statement for execution
            if (!db.prepareStatement(job.getStatement(), out prep))
			{
				Debug.LogError ("DB executeNonSelect: Failed to compile statement: " + job.instanceID + "\n" + job.getStatement());
                job.done = (byte)JobDoneBase.PrepareFailed;
                // A failed prepare may still return a handle; it is finalized, and an exception
                // from that is logged instead of thrown.
                if (prep != System.IntPtr.Zero)
                    try
                    {
                        SQLite.finalize(prep);
                    }
                    catch (System.Exception e)
                    {
                        Debug.LogError("Main_DatabaseHandling: Database job " + job.id + " (" + job.getStatement() + ") finalize didn't catch the exception of this code:\n" + e.Message + "\n" + e.StackTrace);
                    }

				return false;
			}
			
            int rc;

            if (DebugFlags.DATABASE)
                Debug.Log("DATABASE executeNonSelect (execute): " + job.instanceID + ":" + job.getStatement());
            if (DebugFlags.DATABASE_TIMING)
                Debug.Log("DATABASE_TIMING executeNonSelect (PrepareStatement) " + job.instanceID + ": " + timeOperationEnd());

			try
			{
				//bind parameters as they were set in job
                job.writeValues(prep);
			}
			catch (System.Exception e) 
			{
				Debug.LogError ("DATABASE executeNonSelect (failed bind parameters) FAILED: " + job.instanceID + ":" + job.getStatement() + "\n" + e.Message + "\n" + e.StackTrace);
                SQLite.finalize(prep);
                job.done = (byte)JobDoneBase.BindValuesFail;
				
				return false;
			}
			
			if(DebugFlags.DATABASE_TIMING)
                Debug.Log("DATABASE_TIMING executeNonSelect (bindValues) " + job.instanceID + ": " + timeOperationEnd());

            // A non-select must finish in one step with SQLITE_DONE; a statement that returns rows
            // yields SQLITE_ROW here and is treated as failed.
            if ((rc = SQLite.step(prep)) != (int)SQLite.SQLITE_DONE)
			{
				
				Debug.LogError ("DATABASE executeNonSelect (step) FAILED (res was " + rc + "): " + job.instanceID + ":" + job.getStatement());
                SQLite.finalize(prep);
                job.done = (byte)JobDoneBase.ExecuteFail;
				
				return false;
			}
			if(DebugFlags.DATABASE_TIMING)
                Debug.Log("DATABASE_TIMING executeNonSelect (last step) " + job.instanceID + ": " + timeOperationEnd());

            SQLite.finalize(prep);
            job.done = (byte)JobDoneBase.Done;
            // sqlite3_last_insert_rowid reports the latest successful insert on the connection;
            // UPDATE and DELETE leave it unchanged, so such jobs get an earlier insert's rowid.
            job.returnRowid = SQLite.sqlite3_last_insert_rowid(db._conn);
            if (DebugFlags.DATABASE)
                Debug.Log("DATABASE executeNonSelect: Done: " + job.instanceID + ":" + job.getStatement());
			
			return true;
		}
		
		/// <summary>
		/// A job not flagged read is run as a non-select instead, and the method then returns false
		/// even when that succeeded.
		/// </summary>
		public bool executeSelect(Job job, bool setDone = false)
		{
			if (!job.read)
			{
				if (DebugFlags.DATABASE)
                    Debug.LogWarning("DATABASE executeSelect: Job started, but was a NonSelect operation! Correcting it... " + job.instanceID + ":" + job.getStatement());
				
				executeNonSelect (job);
				return false;
			}

			bool res;
			
            lock (db.myLock)
                res = executeSelect_noLock(job);
			return res;
		}

		/// <summary>
		/// The caller must hold db.myLock. readValues is called once per row, and an empty result
		/// calls it zero times yet still ends Done.
		/// </summary>
		public bool executeSelect_noLock(Job job)
		{
			if (DebugFlags.DATABASE)
                Debug.Log("DATABASE executeSelect: " + job.instanceID + ":" + job.getStatement());
            System.IntPtr ptr;
            if (!db.prepareStatement(job.getStatement(), out ptr))
			{
				Debug.LogError ("DATABASE select (prepare) FAILED: " + job.instanceID + ":" + job.getStatement());
				Debug.LogError ("DB executeSelect: Failed to compile statement");
				job.done = (byte)JobDoneBase.PrepareFailed;
                if (ptr != System.IntPtr.Zero)
                    try
                    {
                        SQLite.finalize(ptr);
                    }
                    catch (System.Exception e)
                    {
                        Debug.LogError("Main_DatabaseHandling: Database job " + job.id + " (" + job.getStatement() + ") finalize didn't catch the exception of this code:\n" + e.Message + "\n" + e.StackTrace);
                    }
                return false;
			}

			if(DebugFlags.DATABASE_TIMING)
				Debug.Log ("DATABASE_TIMING executeSelect (PrepareStatement) " + job.instanceID +": " + timeOperationEnd ());

			try
			{
				//we don't need to loop through parameters in selects; just write values, if there are any
                job.writeValues(ptr);
			}
			catch (System.Exception e) 
			{
				Debug.LogError ("DATABASE select (failed bind parameters) FAILED: " + job.instanceID + ":" + job.getStatement() + "\n" + e.Message + "\n" + e.StackTrace);
                SQLite.finalize(ptr);
				job.done = (byte)JobDoneBase.BindValuesFail;
				
				return false;
			}

			int curStep = -1;
			
			if(DebugFlags.DATABASE_TIMING)
				Debug.Log ("DATABASE_TIMING executeSelect (bindValues) " + job.instanceID +": " + timeOperationEnd ());

            int rc;
            while ((rc = SQLite.step(ptr)) == (int)SQLite.SQLITE_ROW)
			{
                if (DebugFlags.EXECUTION)
                    Debug.Log("DATABASE executeSelect (step): " + curStep);
				try
				{
					//read one row
					job.readValues (ptr);
				}
				catch (System.Exception e) 
				{
					Debug.LogError ("DATABASE select (failed read values) FAILED: " + job.instanceID + ": step: " + curStep + ":" + job.getStatement() + "\n" + e.Message + "\n" + e.StackTrace);
					SQLite.finalize(ptr);
					job.done = (byte)JobDoneBase.ReadValuesFail;
					
					return false;
				}
				if(curStep == 0)
					if(DebugFlags.DATABASE_TIMING)
						Debug.Log ("DATABASE_TIMING executeSelect (step, first) " + job.instanceID +": " + timeOperationEnd ());

				if(curStep == 1)
					if(DebugFlags.DATABASE_TIMING)
						Debug.Log ("DATABASE_TIMING executeSelect (step, second) " + job.instanceID +": " + timeOperationEnd ());
			}

            // Any code other than SQLITE_DONE after the rows fails the job, even if some rows were
            // already read into it.
            if (rc != (int)SQLite.SQLITE_DONE)
			{
				Debug.LogError ("DATABASE select (step) FAILED (res was " + rc + "): " + job.instanceID + ":" + job.getStatement());
                SQLite.finalize(ptr);
				job.done = (byte)JobDoneBase.ExecuteFail;
				
				return false;
			}
			if(DebugFlags.DATABASE_TIMING)
				Debug.Log ("DATABASE_TIMING executeSelect (last step) " + job.instanceID +": " + timeOperationEnd ());

            SQLite.finalize(ptr);
			job.done = (byte)JobDoneBase.Done;
            if (DebugFlags.DATABASE)
                Debug.Log("DATABASE executeSelect: Done: " + job.instanceID + ":" + job.getStatement());
			
			return true;
		}

        /// <summary>
        /// Linear search by exact name; the first match wins when names repeat.
        /// </summary>
        public ClientConfig findClientConfig(string name)
        {
            if (listClientconfig == null)
                return null;
            foreach (ClientConfig cc in listClientconfig)
                if (cc.name == name)
                    return cc;
            return null;
        }

        /// <summary>
        /// Sets no onDone, so listClientconfig is filled only when JobDone_ReadClientConfig is
        /// handed the finished job.
        /// </summary>
        public Job loadClientConfigs(bool executeAutomatically)
        {
            Job job = new JobReadClientconfig()
            {
                statement = "SELECT _id, key, val, numval, valString, timestamp FROM " + TABLE_CLIENT_CONFIG
            };
            if (executeAutomatically)
                executeAsync(job);
            return job;
        }

        public void JobDone_ReadClientConfig(Job job)
        {
            listClientconfig = ((JobReadClientconfig)job).listClientconfig;
        }

        /// <summary>
        /// Inserts only when no row has the same key; a duplicate key inserts nothing and still
        /// finishes Done. The five bindings follow the placeholders: name, data, numdata,
        /// timestamp, then name again for the NOT EXISTS check.
        /// </summary>
        public Job createClientconfig(ClientConfig data, bool executeAutomatically)
        {
            JobAction job = new JobAction()
            {
                statement = "INSERT INTO " + TABLE_CLIENT_CONFIG + "(key,val,numval,timestamp)" +
                " SELECT ?, ?, ?, ?" +
                " WHERE NOT EXISTS(SELECT _id FROM " + TABLE_CLIENT_CONFIG + " WHERE key = ?)"
            };
            job.writeAction = () => { job.writeString(data.name); job.writeString(data.data); job.writeInt32(data.numdata); job.writeInt64(data.timestamp); job.writeString(data.name); };
            // readAction runs only when the job is executed as a select; queued with read false,
            // returnRowid comes from the connection's last insert rowid instead.
            job.readAction = () => { job.returnRowid = job.readInt64(); };
            job.onDone = JobDone_CreateClientConfig;
            if (executeAutomatically)
                executeAsync(job);
            return job;
        }

        public void JobDone_CreateClientConfig(Job job)
        {
        }

        /// <summary>
        /// numdata 5 and non-null data give UPDATE ClientConfig SET val = ?, numval = 5, valString
        /// = ?, timestamp = ? WHERE key = ? AND timestamp &lt; ?; numdata 0 leaves numval
        /// untouched, and the timestamp guard writes only over an older row.
        /// </summary>
        public Job updateClientconfig(ClientConfig data, bool executeAutomatically)
        {
            string statement = "";
            if (data.numdata != 0)
                statement = "numval = " + data.numdata + ", ";
            if (data.data != null)
                statement = statement + "valString = ?, ";

            JobAction job = new JobAction()
            {
                statement = "UPDATE " + TABLE_CLIENT_CONFIG + " SET val = ?, " + statement + "timestamp = ?" +
                " WHERE key = ? AND timestamp < ?"
            };
            // Binding order must match the clause: data for val, data again for valString when
            // present, timestamp, name, timestamp.
            job.writeAction = () => { job.writeString(data.data); if (data.data != null) job.writeString(data.data); job.writeInt64(data.timestamp); job.writeString(data.name); job.writeInt64(data.timestamp); };
            job.onDone = JobDone_UpdateClientConfig;
            if (executeAutomatically)
                executeAsync(job);
            return job;
        }

        public void JobDone_UpdateClientConfig(Job job)
        {
        }

        /// <summary>
        /// Builds the table, config, version and account jobs one per frame, then queues them
        /// together in that order so the worker runs them in sequence; the final one-second
        /// real-time wait ends the coroutine.
        /// </summary>
        protected IEnumerator ClearDatabaseWithoutQuitting()
        {
            yield return 0;

            Job createCache = createCachetable();
            yield return null;
            Job createServer = createServertable();
            yield return null;
            Job createMatch = createMatchtable();
            yield return null;
            Job loadClientConfigs = this.loadClientConfigs(false);
            yield return null;
            Job executeAtOnce = executeJustOnce();
            yield return null;

            this.executeAsync(createCache);
            this.executeAsync(createServer);
            this.executeAsync(createMatch);
            this.executeAsync(loadClientConfigs);
            this.executeAsync(executeAtOnce);
            // createAccount with null writes a placeholder account with INSERT OR REPLACE.
            executeAsync(createAccount(null, false));

            yield return new WaitForSecondsRealtime(1f);
        }

        /// <summary>
        /// Empties the database while keeping the current user's profile row.
        /// </summary>
        public void CleanDatabase()
        {
            Debug.Log("Looking for tables to destroy in database in instance");
            long userID = _instance.controllerData != null ? _instance.controllerData.userID : 0; ;
            // Runs at once on this thread. With userID 0 the text ends in an unbound ?, which
            // SQLite treats as NULL, so _id != NULL is never true and no profile row is deleted.
            _instance.executeNonSelect("DELETE FROM profile WHERE _id != " + (userID != 0 ? userID.ToString () : "?"));
            JobAction jobTables = null;
            jobTables = new JobAction()
            {
                statement = JobsBase.SELECT_TABLES,
                read = true,
                readAction = () =>
                {
                    System.String table = jobTables.readString();
                    // Runs inside the select's row callback on the worker thread; db.myLock is
                    // reentrant, so this nested delete does not block. Quotes in the table name
                    // are doubled so it stays one quoted identifier.
                    _instance.executeNonSelect("DELETE FROM \"" + table.Replace("\"", "\"\"") + "\"");
                },
                writeAction = () => { },
                onDone = (job) =>
                {
                    // After all tables are emptied, Update recreates the placeholder account and
                    // reloads client configuration on the main thread.
                    _instance.executeAsync(_instance.createAccount(null, false));
                    _instance.executeAsync(_instance.loadClientConfigs(false));
                }
            };
            _instance.executeAsync(jobTables);
        }

		/// <summary>
		/// Stores accountId on controllerData, creating the AccountData when none exists.
		/// </summary>
		protected void selectAccount(long accountId)
		{
			if(_instance.controllerData == null)
				Debug.LogError("Meh");
			if(_instance.controllerData.accountData == null)
				_instance.controllerData.accountData = new AccountData () { id_accounts = accountId };
			else
				_instance.controllerData.accountData.id_accounts = accountId;
		}
		
        /// <summary>
        /// Selects every account row in the column order that JobReadAccount reads.
        /// </summary>
        public Job loadAccounts(bool executeAutomatically)
		{
			Job job = new JobReadAccount ()
			{
				statement = "SELECT _id, key, val, numval, valString FROM " + TABLE_ACCOUNTS + ""
			};
			
            
			if(executeAutomatically)
				executeAsync (job);
            return job;
		}
		
		/// <summary>
		/// Replaces listAccounts with the loaded list and logs each entry.
		/// </summary>
		public void JobDone_ReadAccounts(Job job)
		{
            listAccounts = ((JobReadAccount)job).listAccounts;
            //debug all 
            foreach (AccountData ad in listAccounts)
            {
                Debug.Log ("Account: " + ad.id_accounts + " key: " + ad.key + " val: " + ad.val + " valString: " + ad.valString);
            }
		}
		
        /// <summary>
        /// With data null a placeholder row is written with INSERT OR REPLACE; otherwise INSERT OR
        /// ABORT makes a conflicting _id fail the job. Unless _id is GameConstants.AUTOINCREMENT, a
        /// NOT EXISTS clause on key is appended and a sixth binding supplies that key, so an
        /// existing key inserts nothing.
        /// </summary>
        public Job createAccount(AccountData data, bool executeAutomatically)
		{
            string key = "ABORT";
            if(data == null)
            {
                key = "REPLACE";
                data = new AccountData();
                data.key = "Set in database before scene";
            }

			JobAction job = new JobAction ()
			{
				statement = "INSERT OR " + key + " INTO " + TABLE_ACCOUNTS + "(_id,key,val,numval,valString)" +
						" SELECT " +
                        "?, " + 
                        "?, " + 
						"?, " + 
						"?, " +
						"? " +
                        (data._id != GameConstants.AUTOINCREMENT ? "WHERE NOT EXISTS(SELECT _id FROM " + TABLE_ACCOUNTS + " WHERE key = ?)"
                        :"")
            };
                // Logged on every call, whatever DebugFlags says.
                Debug.Log(job.statement + "\n");
            job.writeAction = () => { job.writeInt64 (data._id); job.writeString(data.key); job.writeString(data.val); job.writeInt64(data.numval); job.writeString(data.valString); if(data._id != GameConstants.AUTOINCREMENT) job.writeString(data.key); };
			job.readAction = () => {job.returnRowid = job.readInt64 ();};
			job.onDone = JobDone_CreateAccount;
			if(executeAutomatically)
				executeAsync (job);
			return job;
		}

        protected void JobDone_CreateAccount(Job job)
		{
		}
		
        /// <summary>
        /// numval 3 and a valString give UPDATE Accounts SET val = ?, numval = 3, valString = ?
        /// WHERE _id = ?, bound with val, valString and _id; numval 0 leaves that column untouched.
        /// </summary>
        public Job updateAccount(AccountData data, bool executeAutomatically)
		{
            string statement = "";
            if (data.numval != 0)
                statement = ", numval = " + data.numval;
            if (data.valString != null)
                statement = statement + ", valString = ?";
			
			JobAction job = new JobAction ()
			{
				statement = "UPDATE " +  TABLE_ACCOUNTS + " SET val = ?" + statement + " WHERE _id = ?"
			};
			
			job.writeAction = () => {job.writeString (data.val); if (data.valString != null) job.writeString(data.valString); job.writeInt64(data._id);};
            job.onDone = JobDone_UpdateAccount;
			if(executeAutomatically)
				executeAsync (job);
			return job;
		}
		
        protected void JobDone_UpdateAccount(Job job)
		{
		}
		
        /// <summary>
        /// Chooses update when inDatabase is set and insert otherwise, passing executeAutomatically
        /// through.
        /// </summary>
        public Job saveAccount(AccountData ad, bool executeAutomatically)
		{
			Job job = null;
			if (ad.inDatabase)
			{
                if(DebugFlags.DATABASE)
                    Debug.Log ("Send update saveAccount to database with key: " + ad.key + " value: " + ad.val);
				job = updateAccount (ad, executeAutomatically);
			}
			else
			{
                if (DebugFlags.DATABASE)
                    Debug.Log ("Send new saveAccount to database with key: " + ad.key + " value: " + ad.val);
				job = createAccount (ad, executeAutomatically);
			}
            // instanceID only feeds log text; the cast keeps the low 32 bits of _id.
            job.instanceID = (int)ad._id;
			return job;
		}

        protected void JobDone_CreateKeyValue(Job job)
        {
            Debug.Log (TABLE_KEYVALUES + ": Returned: " + ((DatabaseBase.Job)job).returnRowid);

        }

        public const string TABLE_ACCOUNTS = "Accounts";
        public const string TABLE_CLIENT_CONFIG = "ClientConfig";
        /// <summary>
        /// Key-value table name taken from KeyValue when this type initializes.
        /// </summary>
        public static readonly string TABLE_KEYVALUES = KeyValue.tableKeyValDevice;

        /// <summary>
        /// Worker-thread callback for jobs whose onDoneThreaded byte is 1; null disables it.
        /// </summary>
        protected OnDoneDelegate onDoneThreaded = null;
        [System.NonSerialized]
        public bool dbReady = false;
        protected bool startNextJobTypeAllowed = true;
        [System.NonSerialized]
        public ControllerData controllerData = null;
        /// <summary>
        /// Shared timer for DATABASE_TIMING logs, restarted by each timeOperationEnd call from any
        /// thread.
        /// </summary>
        private System.Diagnostics.Stopwatch operationTimer = System.Diagnostics.Stopwatch.StartNew();

        public class ControllerData
        {
            public long userID;
            public AccountData accountData;
        }

        protected RuntimePlatform targetPlatform
        {
            get { return Application.platform; }
        }

        /// <summary>
        /// Returns the milliseconds since the previous call and restarts the timer: two calls 40 ms
        /// apart return 40.
        /// </summary>
        protected long timeOperationEnd()
        {
            long millis = operationTimer.ElapsedMilliseconds;
            operationTimer.Restart();
            return millis;
        }

        /// <summary>
        /// Queues the jobs that build the schema; the game's database overrides it.
        /// </summary>
        protected virtual void createStartupTables()
        {
        }

        /// <summary>
        /// A database template (data) is copied only over a new, empty file.
        /// </summary>
        protected void copyOrCreateEmptyDb(byte[] data)
        {
            // Only an existing zero-length file is replaced; the close, write and reopen happen
            // under db.myLock so no statement runs against the file while it is swapped.
            // createStartupTables runs in either case.
            if (data != null && new FileInfo(filepath).Length == 0)
            {
                lock (db.myLock)
                {
                    db.close();
                    File.WriteAllBytes(filepath, data);
                    db.open(filepath);
                }
            }
            createStartupTables();
        }

        /// <summary>
        /// Stamps the schema version into the database file.
        /// </summary>
        protected Job executeJustOnce()
        {
            return new JobWriteDummy() { statement = "PRAGMA user_version = " + OngoingVersion() };
        }

        protected Job createCachetable() { return createLegacyTable("cache"); }
        protected Job createServertable() { return createLegacyTable("server"); }
        protected Job createMatchtable() { return createLegacyTable("match"); }

        /// <summary>
        /// Shared schema for the cache, server and match tables; IF NOT EXISTS leaves an existing
        /// table as it is when the call repeats.
        /// </summary>
        private Job createLegacyTable(string name)
        {
            return new JobWriteDummy() { statement = "CREATE TABLE IF NOT EXISTS " + name + " (_id INTEGER PRIMARY KEY, key TEXT, val TEXT, numval INTEGER, valString TEXT, timestamp INTEGER)" };
        }

        /// <summary>
        /// Builds but does not queue an insert-or-replace of one setting; the hash column gets the
        /// XOR of the hash codes of the key text and the value, and userID is not bound.
        /// </summary>
        public Job createKeyvalue(int key, string value, long userID)
        {
            JobAction job = new JobAction()
            {
                statement = "INSERT OR REPLACE INTO " + TABLE_KEYVALUES + " (hash, key, value) VALUES (?, ?, ?)"
            };
            string keyString = key.ToString();
            job.writeAction = () => { job.writeInt32(keyString.GetHashCode() ^ value.GetHashCode()); job.writeString(keyString); job.writeString(value); };
            job.onDone = JobDone_CreateKeyValue;
            return job;
        }

        /// <summary>
        /// Runs at once; returns dbindex when the row was written, 0 otherwise.
        /// </summary>
        public long UpdateKeyvalue(string value, long userID, long dbindex, int key)
        {
            JobAction job = new JobAction()
            {
                statement = "UPDATE " + TABLE_KEYVALUES + " SET hash = ?, value = ? WHERE key = ?"
            };
            string keyString = key.ToString();
            job.writeAction = () => { job.writeInt32(keyString.GetHashCode() ^ value.GetHashCode()); job.writeString(value); job.writeString(keyString); };
            // Runs on the calling thread; an UPDATE that matches no key still ends with
            // SQLITE_DONE, so dbindex is returned even when no row changed.
            return executeNonSelect(job, true) ? dbindex : 0;
        }

        public class JobReadClientconfig : Job
        {
            public string statement = null;
            public List<ClientConfig> listClientconfig = new List<ClientConfig>();

            /// <summary>
            /// Setting read routes this job through executeSelect_noLock, which calls _readValues
            /// once per row.
            /// </summary>
            public JobReadClientconfig()
            {
                read = READ;
            }

            public override string getStatement()
            {
                return statement;
            }

            /// <summary>
            /// Reads the six selected columns in order; the fifth, valString, is read and
            /// discarded.
            /// </summary>
            protected override void _readValues()
            {
                ClientConfig cc = new ClientConfig();
                cc.rowid = readInt64();
                cc.name = readString();
                cc.data = readString();
                cc.numdata = readInt32();
                readString();
                cc.timestamp = readInt64();
                listClientconfig.Add(cc);
            }
        }

        public class JobReadAccount : Job
        {
            public string statement = null;
            public List<AccountData> listAccounts = new List<AccountData>();

            public JobReadAccount()
            {
                read = READ;
            }

            public override string getStatement()
            {
                return statement;
            }

            /// <summary>
            /// Rows loaded from the table are marked inDatabase, so saveAccount updates them
            /// instead of inserting.
            /// </summary>
            protected override void _readValues()
            {
                AccountData ad = new AccountData();
                ad._id = readInt64();
                ad.key = readString();
                ad.val = readString();
                ad.numval = readInt64();
                ad.valString = readString();
                ad.inDatabase = true;
                listAccounts.Add(ad);
            }
        }
	}
}

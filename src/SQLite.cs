/*
 * Wraps the native SQLite3 library through P/Invoke for Unity code, keeping one connection handle
 * per instance in _conn. executeNonSelect and executeSelect each prepare a statement, bind a list
 * of values through bindValues, step it, collect rows through readRow for selects, and finalize it
 * before returning. The overloads without the _noLock suffix take myLock around the call; the
 * _noLock variants take no lock, so callers must serialize access themselves. Static helpers let a
 * caller drive a statement by hand: prepareStatement, then the bind methods, then step and the get
 * methods, and finally finalize. step remembers, per thread, the handle that last reported DONE.
 */
using UnityEngine;
using System;
using System.Text;
using System.Collections.Generic;
using System.Runtime.InteropServices;

public class SQLite
{
	/// <summary>
	/// Result codes from the native calls; SQLITE_OK is success, and any other value below
	/// SQLITE_ROW is an error code that is logged by number.
	/// </summary>
	public const int SQLITE_OK = 0;
	public const int SQLITE_ERROR = 1;
	public const int SQLITE_INTERNAL = 2;
	public const int SQLITE_PERM = 3;
	public const int SQLITE_ABORT = 4;
	public const int SQLITE_BUSY = 5;
	public const int SQLITE_LOCKED = 6;
	public const int SQLITE_NOMEM = 7;
	public const int SQLITE_READONLY = 8;
	public const int SQLITE_INTERRUPT = 9;
	public const int SQLITE_IOERR = 10;
	public const int SQLITE_CORRUPT = 11;
	public const int SQLITE_NOTFOUND = 12;
	public const int SQLITE_FULL = 13;
	public const int SQLITE_CANTOPEN = 14;
	public const int SQLITE_PROTOCOL = 15;
	public const int SQLITE_EMPTY = 16;
	public const int SQLITE_SCHEMA = 17;
	public const int SQLITE_TOOBIG = 18;
	public const int SQLITE_CONSTRAINT = 19;
	public const int SQLITE_MISMATCH = 20;
	public const int SQLITE_MISUSE = 21;
	public const int SQLITE_NOLFS = 22;
	public const int SQLITE_AUTH = 23;
	public const int SQLITE_FORMAT = 24;
	public const int SQLITE_RANGE = 25;
	public const int SQLITE_NOTADB = 26;
	public const int SQLITE_NOTICE = 27;
	public const int SQLITE_WARNING = 28;
	/// <summary>
	/// Step results: SQLITE_ROW means a row is ready to read, and SQLITE_DONE means the statement
	/// has run to completion.
	/// </summary>
	public const int SQLITE_ROW = 100;
	public const int SQLITE_DONE = 101;
	/// <summary>
	/// Column type codes returned by sqlite3_column_type and used by readRow and getByteArray.
	/// </summary>
	public const int SQLITE_INTEGER = 1;
	public const int SQLITE_FLOAT = 2;
	public const int SQLITE_TEXT = 3;
	public const int SQLITE_BLOB = 4;
	public const int SQLITE_NULL = 5;
	/// <summary>
	/// Destructor arguments for the bind calls. Passing SQLITE_TRANSIENT (-1) as the pointer makes
	/// SQLite copy the text or blob before the bind returns, so the managed buffer need not outlive
	/// the call.
	/// </summary>
	public const int SQLITE_STATIC = 0;
	public const int SQLITE_TRANSIENT = -1;
	
	/// <summary>
	/// Native connection handle. IntPtr.Zero means no connection, which is what isOpen tests and
	/// what close restores.
	/// </summary>
	public IntPtr _conn = IntPtr.Zero;
	/// <summary>
	/// Empty bind list passed by the overloads that take no binds. It is shared and passed by ref,
	/// so anything added to it would be bound by every later call to those overloads.
	/// </summary>
	public List<object> noBinds = new List<object>();
	/// <summary>
	/// Guards _conn and statement execution in the locking overloads, open and close.
	/// </summary>
	public object myLock = new object();
	
	/// <summary>
	/// The bool from open is discarded, so a failed open shows up only as the logged warning.
	/// </summary>
	public SQLite(string filename)
	{
		open(filename);
	}

	public bool isOpen {
		get {
			return _conn != IntPtr.Zero;
		}
	}
	
	[DllImport("sqlite3", CallingConvention=CallingConvention.Cdecl)]
    [PreserveSig]
	public static extern int sqlite3_open(
		[MarshalAs(UnmanagedType.LPStr)] string filename, 
		out IntPtr db);
	
	[DllImport("sqlite3", CallingConvention=CallingConvention.Cdecl)]
    [PreserveSig]
	public static extern int sqlite3_close(IntPtr db);
	
	/// <summary>
	/// pzTail is passed as zero, so the end of the parsed text is not reported and only the first
	/// statement in zSql is compiled.
	/// </summary>
	[DllImport("sqlite3", CallingConvention=CallingConvention.Cdecl)]
    [PreserveSig]
	public static extern int sqlite3_prepare_v2(
		IntPtr db, 
		[MarshalAs(UnmanagedType.LPStr)] string zSql, 
		int nByte, 
		out IntPtr ppStmpt, 
		IntPtr pzTail);
	
	[DllImport("sqlite3", CallingConvention=CallingConvention.Cdecl)]
    [PreserveSig]
	public static extern int sqlite3_step(IntPtr stmHandle);
	
	[DllImport("sqlite3", CallingConvention=CallingConvention.Cdecl)]
    [PreserveSig]
	public static extern int sqlite3_finalize(IntPtr stmHandle);
	
	[DllImport("sqlite3", CallingConvention=CallingConvention.Cdecl)]
    [PreserveSig]
	public static extern IntPtr sqlite3_errmsg(IntPtr db);
	
	[DllImport("sqlite3", CallingConvention=CallingConvention.Cdecl)]
    [PreserveSig]
	public static extern int sqlite3_column_count(IntPtr stmHandle);
	
	[DllImport("sqlite3", CallingConvention=CallingConvention.Cdecl)]
    [PreserveSig]
	public static extern IntPtr sqlite3_column_name(IntPtr stmHandle, int iCol);
	
	[DllImport("sqlite3", CallingConvention=CallingConvention.Cdecl)]
    [PreserveSig]
	public static extern int sqlite3_column_type(IntPtr stmHandle, int iCol);
	
	[DllImport("sqlite3", CallingConvention=CallingConvention.Cdecl)]
    [PreserveSig]
	public static extern Int64 sqlite3_column_int64(IntPtr stmHandle, int iCol);
	
	/// <summary>
	/// Binds the C function sqlite3_column_int under the managed name sqlite3_column_int32.
	/// </summary>
	[DllImport("sqlite3", EntryPoint="sqlite3_column_int", CallingConvention=CallingConvention.Cdecl)]
    [PreserveSig]
	public static extern int sqlite3_column_int32(IntPtr stmHandle, int iCol);
	
	[DllImport("sqlite3", CallingConvention=CallingConvention.Cdecl)]
    [PreserveSig]
	public static extern IntPtr sqlite3_column_text(IntPtr stmHandle, int iCol);
	
	[DllImport("sqlite3", CallingConvention=CallingConvention.Cdecl)]
    [PreserveSig]
	public static extern double sqlite3_column_double(IntPtr stmHandle, int iCol);
	
	[DllImport("sqlite3", CallingConvention=CallingConvention.Cdecl)]
    [PreserveSig]
	public static extern IntPtr sqlite3_column_blob(IntPtr stmHandle, int iCol);
	
	[DllImport("sqlite3", CallingConvention=CallingConvention.Cdecl)]
    [PreserveSig]
	public static extern int sqlite3_column_bytes(IntPtr stmHandle, int iCol);
	
	[DllImport("sqlite3", CallingConvention=CallingConvention.Cdecl)]
    [PreserveSig]
	public static extern int sqlite3_bind_text(
		IntPtr stmHandle, 
		int index, 
		[MarshalAs(UnmanagedType.LPStr)] string val, 
		int valLen, 
		IntPtr managed);
	
	[DllImport("sqlite3", CallingConvention=CallingConvention.Cdecl)]
    [PreserveSig]
	public static extern int sqlite3_bind_int(IntPtr stmHandle, int index, int val);
	
	[DllImport("sqlite3", CallingConvention=CallingConvention.Cdecl)]
    [PreserveSig]
	public static extern int sqlite3_bind_int64(IntPtr stmHandle, int index, long val);
	
	[DllImport("sqlite3", CallingConvention=CallingConvention.Cdecl)]
    [PreserveSig]
	public static extern int sqlite3_bind_double(IntPtr stmHandle, int index, double val);
	
	[DllImport("sqlite3", CallingConvention=CallingConvention.Cdecl)]
    [PreserveSig]
	public static extern int sqlite3_bind_blob(IntPtr stmHandle, int index, byte[] val, int valLen, IntPtr managed);
	
	[DllImport("sqlite3", CallingConvention=CallingConvention.Cdecl)]
    [PreserveSig]
	public static extern int sqlite3_bind_parameter_count(IntPtr stmHandle);
	
	[DllImport("sqlite3", CallingConvention=CallingConvention.Cdecl)]
    [PreserveSig]
	public static extern int sqlite3_clear_bindings(IntPtr stmHandle);
	
	[DllImport("sqlite3", CallingConvention=CallingConvention.Cdecl)]
    [PreserveSig]
	public static extern Int64 sqlite3_last_insert_rowid(IntPtr db);
	
	public bool open(string filename) 
	{	
		lock(myLock)
		{
			// The out argument writes the handle straight into _conn while the lock is held.
			int ret = sqlite3_open(filename, out _conn);
			if(ret != SQLITE_OK)
			{
				UnityEngine.Debug.LogWarning("SQLITE ERROR: " + ret.ToString());
			}
			return (ret == SQLITE_OK);
		}		
	}
	
	public void close()
	{
		lock(myLock)
		{
			// The return code from close is ignored, and _conn is cleared even if closing fails.
			sqlite3_close(_conn);
			_conn = IntPtr.Zero;
		}
	}
	
	public bool executeNonSelect(string statement)
	{
		lock(myLock)
		{
			return executeNonSelect_noLock(statement, ref noBinds);
		}
	}
	
	/// <summary>
	/// Runs with no bind values and takes no lock.
	/// </summary>
	public bool executeNonSelect_noLock(string statement)
	{
		return executeNonSelect_noLock(statement, ref noBinds);
	}
	
	public bool executeNonSelect(string statement, ref List<object> binds)
	{
		lock(myLock)
		{
			return executeNonSelect_noLock(statement, ref binds);
		}
	}
	
	/// <summary>
	/// Runs prepare, bind, a single step, then finalize, and returns true only if every stage
	/// succeeds. Each failure path after preparation finalizes the handle so that no statement is
	/// left open.
	/// </summary>
	public bool executeNonSelect_noLock(string statement, ref List<object> binds)
	{
		IntPtr stmtHandle;
		
		int rc = sqlite3_prepare_v2(_conn, statement, Encoding.UTF8.GetByteCount(statement), out stmtHandle, IntPtr.Zero);
		
		if(rc != SQLITE_OK)
		{
			UnityEngine.Debug.LogError("STATEMENT ERROR (" + rc.ToString() + "):\t" + statement);
			return false;
		}
		
		// Resets every parameter to NULL, so any parameter placeholder beyond binds.Count is bound
		// as NULL.
		sqlite3_clear_bindings(stmtHandle);
		
		if(!bindValues(stmtHandle, binds))
		{
			sqlite3_finalize(stmtHandle);
			return false;
		}
				
		// Steps only once. A statement that yields a row returns SQLITE_ROW, which fails the check
		// below, so this path reports false for queries that return rows.
		rc = sqlite3_step(stmtHandle);

		if(rc != SQLITE_DONE && rc != SQLITE_OK)
		{
			UnityEngine.Debug.LogWarning("STATEMENT ERROR (" + rc.ToString() + "):\t" + statement);
			sqlite3_finalize(stmtHandle);
			return false;
		}
		
		// Finalize can also report an error, which is logged separately from the step error.
		rc = sqlite3_finalize(stmtHandle);
		
		if(rc != SQLITE_DONE && rc != SQLITE_OK)
		{
			UnityEngine.Debug.LogWarning("FINALIZE ERROR (" + rc.ToString() + "):\t" + statement);
			return false;
		}
		
		return true;
		
	}
	
	/// <summary>
	/// Rows are appended to results, and the list is not cleared first, so a reused list
	/// accumulates rows across calls.
	/// </summary>
	public bool executeSelect(string statement, ref List<object> binds, ref List<object[]> results)
	{
		lock(myLock)
		{
			return executeSelect_noLock(statement, ref binds, ref results);
		}
	}
	
	public bool executeSelect_noLock(string statement, ref List<object> binds, ref List<object[]> results)
	{
		IntPtr stmtHandle;
		
		int rc = sqlite3_prepare_v2(_conn, statement, Encoding.UTF8.GetByteCount(statement), out stmtHandle, IntPtr.Zero);
		
		if(rc != SQLITE_OK)
		{
			UnityEngine.Debug.LogWarning("STATEMENT ERROR (" + rc.ToString() + "):\t" + statement);
			return false;
		}
		
		sqlite3_clear_bindings(stmtHandle);
		
		if(!bindValues(stmtHandle, binds))
		{
			sqlite3_finalize(stmtHandle);
			return false;
		}
				
		rc = sqlite3_step(stmtHandle);
		
		// Each SQLITE_ROW is copied into a new object array before the next step, because the
		// column values are only valid until the statement moves on.
		while(rc == SQLITE_ROW)
		{
			object[] row = readRow(stmtHandle);
			results.Add(row);
			rc = sqlite3_step(stmtHandle);
		}
		
		// If stepping fails partway through, the rows already appended stay in results even though
		// false is returned.
		if(rc != SQLITE_OK && rc != SQLITE_DONE)
		{
			UnityEngine.Debug.LogWarning("STATEMENT ERROR (" + rc.ToString() + "):\t" + statement);
			sqlite3_finalize(stmtHandle);
			return false;
		}
		
		rc = sqlite3_finalize(stmtHandle);
		
		if(rc != SQLITE_DONE && rc != SQLITE_OK)
		{
			UnityEngine.Debug.LogWarning("FINALIZE ERROR (" + rc.ToString() + "):\t" + statement);
			return false;
		}
		
		return true;
	
	}
	
	/// <summary>
	/// Parameter indices in SQLite are 1-based, hence i+1. No element of binds may be null, since
	/// GetType would throw. A type not listed here binds nothing and is logged with -1. The method
	/// returns false at the first bind that fails.
	/// </summary>
	private bool bindValues(IntPtr stmtHandle, List<object> binds)
	{
		// Element i binds to parameter i+1. For example, binds {"a", 5} fills ?1 with text and ?2
		// with an integer.
		for(int i =0; i < binds.Count; ++i)
		{
			Type type = binds[i].GetType();
			int bindVarRet = -1;
			if(type == typeof(string))
			{
				string val = (string) binds[i];
				bindVarRet = sqlite3_bind_text(stmtHandle, i+1, val, 
											 	Encoding.UTF8.GetByteCount(val), new IntPtr(SQLITE_TRANSIENT));

			}
			else if(type == typeof(System.Single))
			{
				// A float is widened to double, because SQLite stores only 64-bit reals.
				double val = new double();
				val = (float) binds[i];
				bindVarRet = sqlite3_bind_double(stmtHandle, i+1, val);
			}
			else if(type == typeof(System.Int16))
			{
				// An Int16 is widened to int and bound as a 32-bit integer.
				int val = (Int16) binds[i];
				bindVarRet = sqlite3_bind_int(stmtHandle, i+1, val);
			}
			else if(type == typeof(System.Int32))
			{
				int val = (Int32) binds[i];
				bindVarRet = sqlite3_bind_int(stmtHandle, i+1, val);
			}
			else if(type == typeof(System.Int64))
			{
				Int64 val = (Int64) binds[i];
				bindVarRet = sqlite3_bind_int64(stmtHandle, i+1, val);			
			}
			else if(type == typeof(System.Double))
			{
				double val = (Double) binds[i];
				bindVarRet = sqlite3_bind_double(stmtHandle, i+1, val);			
			}
			else if(type == typeof(System.Char[]))
			{
				Char[] val = (Char[]) binds[i];
				// For example, a 3-char array produces a 6-byte blob.
				byte[] dest = new byte[val.Length * sizeof(char)];
				// BlockCopy counts bytes, so this copies all of the char array's memory, two
				// bytes per char.
				Buffer.BlockCopy(val, 0, dest, 0, dest.Length);
				bindVarRet = sqlite3_bind_blob(stmtHandle, i+1, dest, dest.Length, new IntPtr(SQLITE_TRANSIENT));			
			}
			else if(type == typeof(System.Byte[]))
			{
				byte[] val = (Byte[]) binds[i];
				bindVarRet = sqlite3_bind_blob(stmtHandle, i+1, val, val.Length, new IntPtr(SQLITE_TRANSIENT));
			}
			if(bindVarRet != SQLITE_OK)
			{
				UnityEngine.Debug.Log("BINDING ERROR (" + bindVarRet.ToString() + ") : current index: " + i.ToString());
				return false;
			}
		}
		return true;
	}
	
	private object[] readRow(IntPtr stmtHandle)
	{
		// Builds one object per result column, using each column's type in the current row.
		int cols = sqlite3_column_count(stmtHandle);
		object[] ret = new object[cols];
		for(int i = 0; i < cols; ++i)
		{
			int type = sqlite3_column_type(stmtHandle, i);
			
			// A NULL column has no case here, so its slot keeps the array's default value of null.
			switch(type)
			{
				case SQLITE_INTEGER:
					{
						// Integer columns are read through the 32-bit accessor and boxed as int.
						ret[i] = sqlite3_column_int32(stmtHandle, i);
					}
					
				break;
				case SQLITE_FLOAT:
					{
						ret[i] = sqlite3_column_double(stmtHandle, i);
					}
					
				break;
				case SQLITE_TEXT:
					{
						IntPtr strPtr = sqlite3_column_text(stmtHandle, i);
						// The length is taken in bytes from sqlite3_column_bytes, and that many
						// bytes are decoded as UTF-8. For example, "é" is 2 bytes and yields 1
						// char.
						int byteCount = sqlite3_column_bytes(stmtHandle, i);
						byte[] managedString = new byte[byteCount];
						Marshal.Copy(strPtr, managedString, 0, byteCount);
						string val = Encoding.UTF8.GetString(managedString, 0, byteCount);
						ret[i] = val;
					}
				break;
				case SQLITE_BLOB:
					{
						IntPtr dataPtr = sqlite3_column_blob(stmtHandle, i);
						int byteCount = sqlite3_column_bytes(stmtHandle, i);
						byte[] bytes = new byte[byteCount];
						Marshal.Copy(dataPtr, bytes, 0, byteCount);
						ret[i] = bytes;
					}
				break;
			}
		}
		return ret;
	}

	/// <summary>
	/// Per-thread record of the one handle that last returned SQLITE_DONE. A newer DONE on the same
	/// thread replaces it.
	/// </summary>
	[ThreadStatic] private static IntPtr doneStmt;

	// A statement that reached DONE stays DONE until finalized (no automatic re-run on a further step).
	public static int step(IntPtr stmHandle)
	{
		// Returns DONE without calling into the native library, which keeps a finished statement
		// from being run again.
		if(stmHandle == doneStmt)
			return SQLITE_DONE;
		int rc = sqlite3_step(stmHandle);
		if(rc == SQLITE_DONE)
			doneStmt = stmHandle;
		return rc;
	}

	/// <summary>
	/// Clears the DONE record before finalizing, so a statement later given the same handle value
	/// is stepped normally.
	/// </summary>
	public static int finalize(IntPtr stmHandle)
	{
		if(stmHandle == doneStmt)
			doneStmt = IntPtr.Zero;
		return sqlite3_finalize(stmHandle);
	}

	/// <summary>
	/// On a null statement or a failed prepare, this returns false. A handle obtained here must be
	/// released with finalize.
	/// </summary>
	public bool prepareStatement(string statement, out IntPtr stmHandle)
	{
		stmHandle = IntPtr.Zero;
		if(statement == null)
			return false;
		return sqlite3_prepare_v2(_conn, statement, Encoding.UTF8.GetByteCount(statement), out stmHandle, IntPtr.Zero) == SQLITE_OK;
	}

	// Job values: index is 1-based for reads and binds alike (columns are 0-based natively).
	public static short getInt16(IntPtr stmHandle, int index) { return (short)sqlite3_column_int32(stmHandle, index - 1); }
	public static int getInt32(IntPtr stmHandle, int index) { return sqlite3_column_int32(stmHandle, index - 1); }
	public static long getInt64(IntPtr stmHandle, int index) { return sqlite3_column_int64(stmHandle, index - 1); }
	/// <summary>
	/// The stored double is narrowed to float, which may lose precision.
	/// </summary>
	public static float getFloat(IntPtr stmHandle, int index) { return (float)sqlite3_column_double(stmHandle, index - 1); }
	public static double getDouble(IntPtr stmHandle, int index) { return sqlite3_column_double(stmHandle, index - 1); }

	/// <summary>
	/// Returns null when the column is NULL, because sqlite3_column_text then returns a zero
	/// pointer.
	/// </summary>
	public static string getStringFromJNI(IntPtr stmHandle, int index)
	{
		IntPtr strPtr = sqlite3_column_text(stmHandle, index - 1);
		if(strPtr == IntPtr.Zero)
			return null;
		int byteCount = sqlite3_column_bytes(stmHandle, index - 1);
		byte[] managedString = new byte[byteCount];
		Marshal.Copy(strPtr, managedString, 0, byteCount);
		return Encoding.UTF8.GetString(managedString, 0, byteCount);
	}

	public static byte[] getByteArray(IntPtr stmHandle, int index)
	{
		// NULL is tested by type first, so a NULL column returns null rather than an empty array.
		if(sqlite3_column_type(stmHandle, index - 1) == SQLITE_NULL)
			return null;
		IntPtr dataPtr = sqlite3_column_blob(stmHandle, index - 1);
		byte[] bytes = new byte[sqlite3_column_bytes(stmHandle, index - 1)];
		// A zero-length blob skips the copy, since its data pointer may be zero, and the method
		// returns an empty array.
		if(bytes.Length > 0)
			Marshal.Copy(dataPtr, bytes, 0, bytes.Length);
		return bytes;
	}

	/// <summary>
	/// Unlike the get methods, the bind methods pass index through unchanged, because SQLite
	/// parameters are already 1-based.
	/// </summary>
	public static int bindInt16(IntPtr stmHandle, int index, short val) { return sqlite3_bind_int(stmHandle, index, val); }
	public static int bindInt32(IntPtr stmHandle, int index, int val) { return sqlite3_bind_int(stmHandle, index, val); }
	public static int bindInt64(IntPtr stmHandle, int index, long val) { return sqlite3_bind_int64(stmHandle, index, val); }
	/// <summary>
	/// The float is widened to double before binding.
	/// </summary>
	public static int bindFloat(IntPtr stmHandle, int index, float val) { return sqlite3_bind_double(stmHandle, index, val); }
	public static int bindDouble(IntPtr stmHandle, int index, double val) { return sqlite3_bind_double(stmHandle, index, val); }

	// A null array or string binds NULL.
	public static int bindBytes(IntPtr stmHandle, int index, byte[] val)
	{
		return sqlite3_bind_blob(stmHandle, index, val, val == null ? 0 : val.Length, new IntPtr(SQLITE_TRANSIENT));
	}

	public static int bindString(IntPtr stmHandle, int index, string val)
	{
		// The length is the UTF-8 byte count, not the character count. For example, "héllo" is 5
		// chars but 6 bytes.
		return sqlite3_bind_text(stmHandle, index, val, val == null ? 0 : Encoding.UTF8.GetByteCount(val), new IntPtr(SQLITE_TRANSIENT));
	}
}

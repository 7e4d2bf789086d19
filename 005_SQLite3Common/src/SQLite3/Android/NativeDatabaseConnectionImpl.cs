/*
 * Binds the common native connection contract to SQLite's C functions in the native library
 * sqlite3_droid, through P/Invoke with the C calling convention. Each public method forwards its
 * arguments and result unchanged, adding no checks or conversions. The class keeps no per-instance
 * state, and all instances share one static statement implementation.
 */
using System;
  using System.Runtime.InteropServices;
  using static SQLite3.Common.SQLite3Defines;
  using INativeStatementImpl = SQLite3.Common.INativeStatementImpl;
  
  namespace SQLite3.Android
  {
    public class NativeDatabaseConnectionImpl:
        SQLite3.Common.INativeDatabaseConnectionImpl
    {
        private const string ANDROID_NATIVE_UTILS = "sqlite3_droid";

        [DllImport(ANDROID_NATIVE_UTILS, EntryPoint = "sqlite3_regexp_init", CallingConvention = CallingConvention.Cdecl)]
        private static extern SQLite3Result InitializeRegexpExtensionNative(IntPtr db);
  
        /// <summary>
        /// The byte array is passed as a pointer to its first element, so the name must already end
        /// in a zero byte, as StringToUTF8 provides.
        /// </summary>
        [DllImport(ANDROID_NATIVE_UTILS, EntryPoint = "sqlite3_open_v2", CallingConvention = CallingConvention.Cdecl)]
        private static extern SQLite3Result OpenNative(byte[] filename, out IntPtr db, int flags, IntPtr zvfs);
  
        [DllImport(ANDROID_NATIVE_UTILS, EntryPoint = "sqlite3_close_v2", CallingConvention = CallingConvention.Cdecl)]
        private static extern SQLite3Result CloseNative(IntPtr db);
  
        /// <summary>
        /// A negative numBytes reads the SQL up to its zero byte, and passing IntPtr.Zero for
        /// pzTail means any text after the first statement is not reported back.
        /// </summary>
        [DllImport(ANDROID_NATIVE_UTILS, EntryPoint = "sqlite3_prepare_v2", CallingConvention = CallingConvention.Cdecl)]
        private static extern SQLite3Result PrepareNative(IntPtr db, byte[] sql, int numBytes, out IntPtr stmt, IntPtr pzTail);
  
        /// <summary>
        /// The returned pointer is owned by SQLite and may be overwritten by the next call on the
        /// same connection, so callers decode it at once.
        /// </summary>
        [DllImport(ANDROID_NATIVE_UTILS, EntryPoint = "sqlite3_errmsg", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr GetErrorMessageNative(IntPtr db);
  
        /// <summary>
        /// SQLite row ids are 64-bit, hence long here.
        /// </summary>
        [DllImport(ANDROID_NATIVE_UTILS, EntryPoint = "sqlite3_last_insert_rowid", CallingConvention = CallingConvention.Cdecl)]
        private static extern long GetLastInsertedRowIdNative(IntPtr db);
  
        /// <summary>
        /// Counts the rows changed by the most recent INSERT, UPDATE or DELETE on this connection.
        /// </summary>
        [DllImport(ANDROID_NATIVE_UTILS, EntryPoint = "sqlite3_changes", CallingConvention = CallingConvention.Cdecl)]
        private static extern int GetLastRowsAffectedNative(IntPtr db);
  
        /// <summary>
        /// Returns nonzero while the connection is in autocommit mode and zero inside an open
        /// transaction.
        /// </summary>
        [DllImport(ANDROID_NATIVE_UTILS, EntryPoint = "sqlite3_get_autocommit", CallingConvention = CallingConvention.Cdecl)]
        private static extern int GetAutoCommitStatusNative(IntPtr db);

        /// <summary>
        /// Asks any running operation on the connection to stop with an interrupt result.
        /// </summary>
        [DllImport(ANDROID_NATIVE_UTILS, EntryPoint = "sqlite3_interrupt", CallingConvention = CallingConvention.Cdecl)]
        private static extern int InterruptOperationNative(IntPtr db);
  
        #region INativeDatabaseConnectionImpl interface
  
        public INativeStatementImpl NativeStatementImpl { get { return nativeStatementImpl; } }
  
        public SQLite3Result InitializeRegexpExtension(IntPtr db)
        {
            return InitializeRegexpExtensionNative(db);
        }


        public SQLite3Result Open(byte[] filename, out IntPtr db, int flags, IntPtr zvfs)
        {
            return OpenNative(filename, out db, flags, zvfs);
        }
  
        public SQLite3Result Close(IntPtr db)
        {
            return CloseNative(db);
        }
  
        public SQLite3Result Prepare(IntPtr db, byte[] sql, int numBytes, out IntPtr stmt, IntPtr pzTail)
        {
            return PrepareNative(db, sql, numBytes, out stmt, pzTail);
        }

        public IntPtr GetErrorMessage(IntPtr db)
        {
            return GetErrorMessageNative(db);
        }

        public long GetLastInsertedRowId(IntPtr db)
        {
            return GetLastInsertedRowIdNative(db);
        }
  
        public int GetLastRowsAffected(IntPtr db)
        {
            return GetLastRowsAffectedNative(db);
        }
  
        public int GetAutoCommitStatus(IntPtr db)
        {
            return GetAutoCommitStatusNative(db);
        }

        public int InterruptOperation(IntPtr db)
        {
            return InterruptOperationNative(db);
        }
  
        #endregion

        #region Fields

        /// <summary>
        /// NativeStatementImpl holds no fields, so one static instance serves every connection.
        /// </summary>
        private static readonly INativeStatementImpl nativeStatementImpl = new NativeStatementImpl();

        #endregion
    }
  }

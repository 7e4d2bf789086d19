/*
 * Binds the common native statement contract to SQLite's statement functions in sqlite3_droid,
 * through P/Invoke with the C calling convention. Every public method forwards to its extern
 * declaration unchanged, so the rules of the SQLite C functions apply directly. Column reads refer
 * to the row produced by the latest step, and binds must come before stepping or after a reset.
 * The class holds no state, which lets one static instance be shared by all connections.
 */
using System;
  using System.Runtime.InteropServices;
  using static SQLite3.Common.SQLite3Defines;
  
  namespace SQLite3.Android
  {
    public class NativeStatementImpl :
        SQLite3.Common.INativeStatementImpl
    {
        private const string ANDROID_NATIVE_UTILS = "sqlite3_droid";

        /// <summary>
        /// Advances the statement by one row, or runs it to completion, and returns SQLite's row,
        /// done or error code.
        /// </summary>
        [DllImport(ANDROID_NATIVE_UTILS, EntryPoint = "sqlite3_step", CallingConvention = CallingConvention.Cdecl)]
        private static extern SQLite3Result StepNative(IntPtr stmt);
  
        /// <summary>
        /// Number of result columns, which is zero for statements that return no rows.
        /// </summary>
        [DllImport(ANDROID_NATIVE_UTILS, EntryPoint = "sqlite3_column_count", CallingConvention = CallingConvention.Cdecl)]
        private static extern int GetColumnCountNative(IntPtr stmt);
  
        /// <summary>
        /// The name pointer is owned by SQLite and stays valid only while the statement lives.
        /// </summary>
        [DllImport(ANDROID_NATIVE_UTILS, EntryPoint = "sqlite3_column_name", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr GetColumnNameNative(IntPtr stmt, int index);
  
        /// <summary>
        /// Frees the statement, after which the handle must not be used.
        /// </summary>
        [DllImport(ANDROID_NATIVE_UTILS, EntryPoint = "sqlite3_finalize", CallingConvention = CallingConvention.Cdecl)]
        private static extern SQLite3Result FinalizeNative(IntPtr stmt);
  
        /// <summary>
        /// Reports the storage type of the value in the current row, which can differ from row to
        /// row.
        /// </summary>
        [DllImport(ANDROID_NATIVE_UTILS, EntryPoint = "sqlite3_column_type", CallingConvention = CallingConvention.Cdecl)]
        private static extern SQLite3ColumnType GetColumnTypeNative(IntPtr stmt, int index);
  
        [DllImport(ANDROID_NATIVE_UTILS, EntryPoint = "sqlite3_column_int", CallingConvention = CallingConvention.Cdecl)]
        private static extern int GetColumnIntNative(IntPtr stmt, int index);
  
        [DllImport(ANDROID_NATIVE_UTILS, EntryPoint = "sqlite3_column_int64", CallingConvention = CallingConvention.Cdecl)]
        private static extern long GetColumnInt64Native(IntPtr stmt, int index);
  
        [DllImport(ANDROID_NATIVE_UTILS, EntryPoint = "sqlite3_column_double", CallingConvention = CallingConvention.Cdecl)]
        private static extern double GetColumnDoubleNative(IntPtr stmt, int index);
  
        /// <summary>
        /// Returns a pointer to zero-terminated UTF-8 text, converting the value if needed; it
        /// stays valid until the next step or another conversion of the same column.
        /// </summary>
        [DllImport(ANDROID_NATIVE_UTILS, EntryPoint = "sqlite3_column_text", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr GetColumnTextNative(IntPtr stmt, int index);
  
        /// <summary>
        /// Byte length of the text or blob in the column, not counting any terminator.
        /// </summary>
        [DllImport(ANDROID_NATIVE_UTILS, EntryPoint = "sqlite3_column_bytes", CallingConvention = CallingConvention.Cdecl)]
        private static extern int GetColumnBytesNative(IntPtr stmt, int index);
  
        /// <summary>
        /// A zero-length blob yields a null pointer, so Statement skips the copy when the length is
        /// zero.
        /// </summary>
        [DllImport(ANDROID_NATIVE_UTILS, EntryPoint = "sqlite3_column_blob", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr GetColumnBlobNative(IntPtr stmt, int index);
  
        /// <summary>
        /// Returns the largest parameter index used in the SQL, which is also the count when
        /// parameters are numbered 1 to N without gaps.
        /// </summary>
        [DllImport(ANDROID_NATIVE_UTILS, EntryPoint = "sqlite3_bind_parameter_count", CallingConvention = CallingConvention.Cdecl)]
        private static extern int GetBindCountNative(IntPtr stmt);
  
        /// <summary>
        /// Bind indices start at 1, and index 0 or an index above the parameter count is rejected
        /// with a range error.
        /// </summary>
        [DllImport(ANDROID_NATIVE_UTILS, EntryPoint = "sqlite3_bind_null", CallingConvention = CallingConvention.Cdecl)]
        private static extern SQLite3Result BindNullNative(IntPtr stmt, int index);
  
        [DllImport(ANDROID_NATIVE_UTILS, EntryPoint = "sqlite3_bind_int", CallingConvention = CallingConvention.Cdecl)]
        private static extern SQLite3Result BindIntNative(IntPtr stmt, int index, int value);
  
        [DllImport(ANDROID_NATIVE_UTILS, EntryPoint = "sqlite3_bind_int64", CallingConvention = CallingConvention.Cdecl)]
        private static extern SQLite3Result BindInt64Native(IntPtr stmt, int index, long value);
  
        [DllImport(ANDROID_NATIVE_UTILS, EntryPoint = "sqlite3_bind_double", CallingConvention = CallingConvention.Cdecl)]
        private static extern SQLite3Result BindDoubleNative(IntPtr stmt, int index, double value);
  
        /// <summary>
        /// A negative nBytes reads up to the first zero byte. A destructor value of -1, which
        /// Statement passes, makes SQLite copy the bytes before returning, so the managed array
        /// need not outlive the call.
        /// </summary>
        [DllImport(ANDROID_NATIVE_UTILS, EntryPoint = "sqlite3_bind_text", CallingConvention = CallingConvention.Cdecl)]
        private static extern SQLite3Result BindTextNative(IntPtr stmt, int index, byte[] value, int nBytes, IntPtr destructor);
  
        /// <summary>
        /// The blob length must be given explicitly because blobs may contain zero bytes.
        /// </summary>
        [DllImport(ANDROID_NATIVE_UTILS, EntryPoint = "sqlite3_bind_blob", CallingConvention = CallingConvention.Cdecl)]
        private static extern SQLite3Result BindBlobNative(IntPtr stmt, int index, byte[] value, int nBytes, IntPtr destructor);
  
        #region INativeStatementImpl interface

        public SQLite3Result Step(IntPtr stmt)
        {
            return StepNative(stmt);
        }
  
        public int GetColumnCount(IntPtr stmt)
        {
            return GetColumnCountNative(stmt);
        }
  
        public IntPtr GetColumnName(IntPtr stmt, int index)
        {
            return GetColumnNameNative(stmt, index);
        }
  
        public SQLite3Result Finalize(IntPtr stmt)
        {
            return FinalizeNative(stmt);
        }
  
        public SQLite3ColumnType GetColumnType(IntPtr stmt, int index)
        {
            return GetColumnTypeNative(stmt, index);
        }
  
        public int GetColumnInt(IntPtr stmt, int index)
        {
            return GetColumnIntNative(stmt, index);
        }
  
        public long GetColumnInt64(IntPtr stmt, int index)
        {
            return GetColumnInt64Native(stmt, index);
        }
  
        public double GetColumnDouble(IntPtr stmt, int index)
        {
            return GetColumnDoubleNative(stmt, index);
        }
  
        public IntPtr GetColumnText(IntPtr stmt, int index)
        {
            return GetColumnTextNative(stmt, index);
        }
  
        public int GetColumnBytes(IntPtr stmt, int index)
        {
            return GetColumnBytesNative(stmt, index); 
        }
  
        public IntPtr GetColumnBlob(IntPtr stmt, int index)
        {
            return GetColumnBlobNative(stmt, index);
        }
  
        public int GetBindCount(IntPtr stmt)
        {
            return GetBindCountNative(stmt);
        }
  
        public SQLite3Result BindNull(IntPtr stmt, int index)
        {
            return BindNullNative(stmt, index);
        }
  
        public SQLite3Result BindInt(IntPtr stmt, int index, int value)
        {
            return BindIntNative(stmt, index, value);
        }
  
        public SQLite3Result BindInt64(IntPtr stmt, int index, long value)
        {
            return BindInt64Native(stmt, index, value);
        }
  
        public SQLite3Result BindDouble(IntPtr stmt, int index, double value)
        {
            return BindDoubleNative(stmt, index, value);
        }
  
        public SQLite3Result BindText(IntPtr stmt, int index, byte[] value, int nBytes, IntPtr destructor)
        {
            return BindTextNative(stmt, index, value, nBytes, destructor);
        }
  
        public SQLite3Result BindBlob(IntPtr stmt, int index, byte[] value, int nBytes, IntPtr destructor)
        {
            return BindBlobNative(stmt, index, value, nBytes, destructor);
        }
  
        #endregion
    }
  }

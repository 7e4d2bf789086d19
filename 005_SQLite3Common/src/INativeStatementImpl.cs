/*
 * Raw calls on a native statement handle, one per SQLite statement function, used by Statement.
 * Column indices start at 0 and bind indices at 1. Names, text and blobs come back as pointers to
 * SQLite-owned memory, which the caller copies before the next step.
 */
using System;
  using static SQLite3.Common.SQLite3Defines;
  namespace SQLite3.Common
  {
    public interface INativeStatementImpl
    {
        SQLite3Result Step(IntPtr stmt);
  
        int GetColumnCount(IntPtr stmt);
  
        IntPtr GetColumnName(IntPtr stmt, int index);
  
        SQLite3Result Finalize(IntPtr stmt);
  
        SQLite3ColumnType GetColumnType(IntPtr stmt, int index);
  
        int GetColumnInt(IntPtr stmt, int index);
  
        long GetColumnInt64(IntPtr stmt, int index);
  
        double GetColumnDouble(IntPtr stmt, int index);
  
        IntPtr GetColumnText(IntPtr stmt, int index);
  
        int GetColumnBytes(IntPtr stmt, int index);
  
        IntPtr GetColumnBlob(IntPtr stmt, int index);
  
        int GetBindCount(IntPtr stmt);
  
        SQLite3Result BindNull(IntPtr stmt, int index);
  
        SQLite3Result BindInt(IntPtr stmt, int index, int value);
  
        SQLite3Result BindInt64(IntPtr stmt, int index, long value);
  
        SQLite3Result BindDouble(IntPtr stmt, int index, double value);
  
        /// <summary>
        /// A negative nBytes reads text up to its zero byte, and the destructor value tells SQLite
        /// how to treat the buffer after the call.
        /// </summary>
        SQLite3Result BindText(IntPtr stmt, int index, byte[] value, int nBytes, IntPtr destructor);
  
        SQLite3Result BindBlob(IntPtr stmt, int index, byte[] value, int nBytes, IntPtr destructor);
    }
  }

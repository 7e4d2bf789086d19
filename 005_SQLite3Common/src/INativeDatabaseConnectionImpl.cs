/*
 * Raw, handle-level connection calls that each platform maps onto SQLite's C functions.
 * Connections and statements are IntPtr handles. Text goes in as null-terminated UTF-8 byte arrays
 * and comes back as native pointers.
 */
using System;
  using static SQLite3.Common.SQLite3Defines;
  
  namespace SQLite3.Common
  {
    public interface INativeDatabaseConnectionImpl
    {
        INativeStatementImpl NativeStatementImpl { get; }

        SQLite3Result InitializeRegexpExtension(IntPtr db);

        SQLite3Result Open(byte[] filename, out IntPtr db, int flags, IntPtr zvfs);
  
        SQLite3Result Close(IntPtr db);
  
        SQLite3Result Prepare(IntPtr db, byte[] sql, int numBytes, out IntPtr stmt, IntPtr pzTail);
  
        IntPtr GetErrorMessage(IntPtr db);
  
        long GetLastInsertedRowId(IntPtr db);
  
        int GetLastRowsAffected(IntPtr db);
  
        int GetAutoCommitStatus(IntPtr db);

        int InterruptOperation(IntPtr db);
    }
  }

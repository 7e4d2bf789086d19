/*
 * Managed view of one prepared statement. It steps through rows, reads the current row's columns
 * by 0-based index and binds parameters by 1-based index. Dispose releases the native statement,
 * and no member may be called after that.
 */
using System;
  
  namespace SQLite3.Common
  {
    public interface IStatement : IDisposable
    {
        int ColumnCount { get; }
        int BindCount { get; }
  
        SQLite3Defines.SQLite3Result Step();
  
        string GetColumnName(int index);
  
        SQLite3Defines.SQLite3ColumnType GetColumnType(int index);
  
        int GetColumnInt(int index);
  
        long GetColumnInt64(int index);
  
        string GetColumnString(int index);
  
        byte[] GetColumnBytes(int index);
  
        double GetColumnDouble(int index);
  
        SQLite3Defines.SQLite3Result BindNull(int index);
  
        SQLite3Defines.SQLite3Result BindInt(int index, int value);
  
        SQLite3Defines.SQLite3Result BindInt64(int index, long value);
  
        SQLite3Defines.SQLite3Result BindDouble(int index, double value);
  
        SQLite3Defines.SQLite3Result BindString(int index, string value);
  
        SQLite3Defines.SQLite3Result BindBlob(int index, byte[] value);
    }
  }

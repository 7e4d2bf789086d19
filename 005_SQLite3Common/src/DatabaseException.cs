/*
 * Exception for database failures that may carry the native SQLite result code; Sqlite3Res is null
 * when no code was given.
 */
using System;
  
  using static SQLite3.Common.SQLite3Defines;
  
  namespace SQLite3.Common
  {
    public class DatabaseException : Exception
    {
        public SQLite3Result? Sqlite3Res { get { return sqlite3Res; } }
  
        public DatabaseException(SQLite3Result? res = null)
        {
            sqlite3Res = res;
        }
  
        public DatabaseException(string message, SQLite3Result? res = null) : base(message)
        {
            sqlite3Res = res;
        }
  
        public DatabaseException(string message, Exception exception, SQLite3Result? res = null) : base(message, exception)
        {
            sqlite3Res = res;
        }
  
        #region Fields
  
        private readonly SQLite3Result? sqlite3Res;
  
        #endregion
    }
  }

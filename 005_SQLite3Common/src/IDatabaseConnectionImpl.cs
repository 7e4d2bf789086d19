/*
 * Managed contract for one SQLite connection that hides native handles and string encoding;
 * DatabaseConnectionImpl implements it over a platform's native calls.
 */
using static SQLite3.Common.SQLite3Defines;
  namespace SQLite3.Common
  {
    public interface IDatabaseConnectionImpl
    {
        // Encapsulate error handling
        string ErrorMessage { get; }
  
        // Encapsulate parsing
        int LastInsertedRowId { get; }
  
        int LastRowsAffected { get; }
  
        bool IsInTransaction { get; }
  
        // For provider/database initialization
        bool Open(string path, SQLite3AccessType accessType);
  
        void Close();
  
        IStatement Prepare(string sql);
  
        void Interrupt();
    }
  }

using System;
  namespace SQLite3.Common
  {
    /// <summary>
    /// Lifecycle of a versioned database: creation, upgrade and corruption reporting.
    /// </summary>
    public interface IDatabase<TVersionModel> : IDisposable where TVersionModel : struct, IConvertible
    {
        /* This event should be thrown when incoming database was corrupted. Owning object
         * should re-create database (if needed) on corruption
         * */
        event Action<Exception> DatabaseCorrupted;
  
        /*
         * Handle database creation (create tables, etc)
         * */
        void Create();
  
        /*
         * Upgrade database and/or its structures to new version
         * */
        bool Upgrade(TVersionModel fromVersion);

        /*
          * Cancel any reques by requestId
          * */
        void CancelRequest(Guid requestId);
    }
  }

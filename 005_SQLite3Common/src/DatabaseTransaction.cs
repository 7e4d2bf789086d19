/*
 * Runs a unit of work inside a uniquely named SQLite SAVEPOINT on a DatabaseConnection. A
 * transaction moves from Initial to Active when its SAVEPOINT runs. It becomes Closed on commit
 * (RELEASE) or on rollback (ROLLBACK TO, then RELEASE), and any other transition throws
 * DatabaseException. The BeginNew helpers create and begin a transaction, run a delegate, commit
 * on success and roll back on any exception. Because each savepoint gets its own Guid name,
 * transactions can nest on one connection.
 */
using System;
  
  namespace SQLite3.Common
  {
    public class DatabaseTransaction
    {
        public static DatabaseTransaction BeginNew(DatabaseConnection dbConnection)
        {
            var result = new DatabaseTransaction(dbConnection);
            result.Begin();
            return result;
        }
  
        /// <summary>
        /// Commit sits inside the try, so a failed RELEASE also reaches the rollback below. With
        /// noThrow the error is logged and swallowed, except InterruptException, which is always
        /// rethrown.
        /// </summary>
        public static void BeginNew(DatabaseConnection dbConnection, Action action, bool noThrow = false)
        {
            var transaction = BeginNew(dbConnection);
            try
            {
                action();
                transaction.Commit();
            }
            catch (Exception exception)
            {
                Console.WriteLine("Execution of transaction {0} has failed: {1}\n{2}", transaction.transactionId,
                    exception.Message, exception.StackTrace);
                transaction.Rollback();
                if (!noThrow || exception is InterruptException)
                    throw;
            }
        }
  
        /// <summary>
        /// Works like the Action overload but returns the delegate's value; a swallowed failure
        /// returns default(T), for example 0 for Func&lt;int&gt;.
        /// </summary>
        public static T BeginNew<T>(DatabaseConnection dbConnection, Func<T> action, bool noThrow = false)
        {
            var transaction = BeginNew(dbConnection);
            try
            {
                var result = action();
                transaction.Commit();
                return result;
            }
            catch (Exception exception)
            {
                Console.WriteLine("Execution of transaction {0} has failed: {1}\n{2}", transaction.transactionId,
                    exception.Message, exception.StackTrace);
                transaction.Rollback();
                if (!noThrow || exception is InterruptException)
                    throw;
            }
  
            return default(T);
        }
  
        public void Commit()
        {
            if (status != Status.Active)
            {
                throw new DatabaseException("Transaction is in wrong state to commit: " + status);
            }
  
            // A failed RELEASE is logged and rethrown, and the transaction stays Active so it
            // can still be rolled back.
            try
            {
                dbConnection.Execute(false, $"RELEASE SAVEPOINT \"{transactionId}\";");
            }
            catch (Exception exception)
            {
                Console.WriteLine("Cannot release transaction: {0}\n{1}", exception.Message, exception.StackTrace);
                throw;
            }
  
            status = Status.Closed;
        }
  
        public void Rollback()
        {
            if (status != Status.Active)
            {
                throw new DatabaseException("Transaction is in wrong state to rollback: " + status);
            }
  
            // Status becomes Closed before the SQL runs, and Close logs errors rather than
            // throwing. So Rollback cannot fail after the state check, and the finalizer will not
            // undo the transaction again.
            status = Status.Closed;
            Close();
        }
  
        private DatabaseTransaction(DatabaseConnection dbConnection)
        {
            this.dbConnection = dbConnection;
            status = Status.Initial;
        }
  
        ~DatabaseTransaction()
        {
            // Only a transaction that was begun and then neither committed nor rolled back is
            // undone here.
            if (status == Status.Active)
                Close();
        }
  
        private void Begin()
        {
            try
            {
                // This check is inside the try, so a repeated Begin is logged as well as thrown;
                // if the SAVEPOINT fails, status stays Initial.
                if (status != Status.Initial)
                {
                    throw new DatabaseException("This transaction was already started");
                }
  
                dbConnection.Execute(false, $"SAVEPOINT \"{transactionId}\";");
  
                status = Status.Active;
            }
            catch (Exception exception)
            {
                Console.WriteLine("Cannot begin transaction: {0}\n{1}", exception.Message, exception.StackTrace);
                throw;
            }
        }
  
        private void Close()
        {
            try
            {
                // ROLLBACK TO undoes the changes but leaves the savepoint open, so RELEASE follows
                // to remove it; a failure in either is logged and swallowed.
                dbConnection.Execute(false, $"ROLLBACK TO SAVEPOINT \"{transactionId}\";");
                dbConnection.Execute(false, $"RELEASE SAVEPOINT \"{transactionId}\";");
            }
            catch (Exception exception)
            {
                Console.WriteLine("Cannot rollback transaction: {0}\n{1}", exception.Message, exception.StackTrace);
            }
        }
  
        #region Fields
  
        /// <summary>
        /// The Guid's default text contains hyphens (8-4-4-4-12 hex digits), which is why every
        /// statement double-quotes it as an identifier.
        /// </summary>
        private readonly Guid transactionId = Guid.NewGuid();
  
        private readonly DatabaseConnection dbConnection;
  
        private Status status;
  
        #endregion
  
        private enum Status
        {
            Initial,
            Active,
            Closed
        }
    }
  }

/*
 * Extends the single-file database so that one connection also reaches several secondary database
 * files, each attached under its own schema name. Connection setup runs the base initialization
 * first and only then attaches each secondary file. Closing runs the base hook and then detaches
 * each file. Table and index creation handles the main database first, then every table of every
 * secondary database in that database's schema.
 */
using Utils.Common;
using System;
  using System.Collections.Generic;
  using System.Collections.ObjectModel;
  
  namespace SQLite3.Common
  {
    public abstract class DistributedDatabase<TVersionModel> : AbstractDatabase<TVersionModel>
        where TVersionModel : struct, IConvertible
    {
        #region Nested types
  
        /// <summary>
        /// Adds nothing to DatabaseInfo; its Name becomes the attach alias and the schema for its
        /// Tables.
        /// </summary>
        protected class SecondaryDatabaseInfo : DatabaseInfo
        {
            public SecondaryDatabaseInfo(string name, string dbPath, IList<Type> tables)
                : base(name, dbPath, tables)
            {
            }
        }
  
        #endregion
  
        protected override bool InitDatabaseConnection(DatabaseConnection dbConnection)
        {
            bool result = base.InitDatabaseConnection(dbConnection);
  
            if (result)
            {
                try
                {
                    // The first failing ATTACH ends the loop, leaving earlier databases attached,
                    // and turns the result false; only DatabaseException is caught.
                    foreach (var db in dbSecondary)
                        dbConnection.Execute($"ATTACH DATABASE \"{EscapeQuotes(db.Path)}\" AS \"{EscapeQuotes(db.Name)}\"");
                }
                catch (DatabaseException sqlEx)
                {
                    Log.Error("Couldn't attach database: {0}\n{1}", sqlEx.Message, sqlEx.StackTrace);
                    result = false;
                }
            }
  
            return result;
        }
  
        protected override void OnDatabaseConnectionClosing(DatabaseConnection dbConnection)
        {
            base.OnDatabaseConnectionClosing(dbConnection);
  
            // Each DETACH has its own try, so one failure is logged and the remaining databases
            // are still detached.
            foreach (var db in dbSecondary)
            {
                try
                {
                    dbConnection.Execute(false, $"DETACH DATABASE \"{EscapeQuotes(db.Name)}\"");
                }
                catch (DatabaseException sqlEx)
                {
                    Log.Error("Couldn't detach database: {0}\n{1}", sqlEx.Message, sqlEx.StackTrace);
                }
            }
        }
  
        protected override void CreateTablesAndIndices(DatabaseConnection dbConnection)
        {
            base.CreateTablesAndIndices(dbConnection);
            foreach (var db in dbSecondary)
            {
                foreach (Type tableType in db.Tables)
                {
                    dbConnection.CreateTable(tableType, db.Name);
                    // The index is created right after its table, in the same schema.
                    dbConnection.CreateIndex(tableType, db.Name);
                }
            }
        }
  
        protected DistributedDatabase(DatabaseInfo dbMain, IList<SecondaryDatabaseInfo> dbSec,
            INativeDatabaseConnectionImplFactory dbImplFactory)
            : base(dbMain, dbImplFactory)
        {
            // ReadOnlyCollection wraps the caller's list without copying it, so later changes to
            // dbSec show up here, and a null list throws ArgumentNullException.
            dbSecondary = new ReadOnlyCollection<SecondaryDatabaseInfo>(dbSec);
        }

        private static string EscapeQuotes(string value)
        {
            // Doubles each double quote so the value fits inside a quoted name, turning a"b into
            // a""b; null stays null.
            return value?.Replace("\"", "\"\"");
        }
  
        #region Fields
  
        private readonly ReadOnlyCollection<SecondaryDatabaseInfo> dbSecondary;
  
        #endregion
    }
  }

/*
 * Maps plain C# classes onto SQLite tables through reflection and runs SQL through the connection
 * implementation passed to the constructor. Table and index creation read the attributes on each
 * public property that is not marked IgnoreColumn, build CREATE statements, and run them through
 * Execute like any other SQL. Execute, Select and SelectScalar each prepare a statement with
 * PrepareStatement, bind positional arguments with BindParameters, and step it; queries turn each
 * column back into a .NET value with ReadColumn. An interruption flag and a lock are shared by
 * Interrupt, ResetInterrupt and PrepareStatement, so another thread can stop further work while
 * statements marked non-interruptable, such as the rollback in ClosePendingTransactions, still get
 * prepared.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using Utils.Common;

namespace SQLite3.Common
{
    /// <summary>
    /// Owns the implementation it is given: Dispose closes it, and each statement, error message,
    /// affected-row count and inserted row id comes from it.
    /// </summary>
    public class DatabaseConnection : IDisposable
    {
        private readonly IDatabaseConnectionImpl dbImpl;
        /// <summary>
        /// Set by Interrupt and cleared only by ResetInterrupt; while it is set, PrepareStatement
        /// refuses every interruptable statement. It is volatile because the interrupting thread
        /// writes it and the query thread reads it without holding the lock.
        /// </summary>
        private volatile bool interruptionMode;
        /// <summary>
        /// Held while a non-interruptable statement is being prepared and while Interrupt forwards
        /// to the implementation, so those two steps never overlap.
        /// </summary>
        private readonly object interruptionLock = new object();

        /// <summary>
        /// The database is opened read-write and is created if it does not exist. A failed open
        /// throws, so a constructed object always holds a connection whose Open call succeeded.
        /// </summary>
        public DatabaseConnection(IDatabaseConnectionImpl dbImpl, string dbPath)
        {
            this.dbImpl = dbImpl;
            if(!this.dbImpl.Open(dbPath, SQLite3Defines.SQLite3AccessType.ReadWrite | SQLite3Defines.SQLite3AccessType.Create))
                throw new DatabaseException("Failed to open database at path: " + dbPath);
        }

        public void CreateTable<T>(string dbName = "main")
        {
            CreateTable(typeof(T), dbName);
        }

        /// <summary>
        /// Builds a single CREATE TABLE IF NOT EXISTS statement named after the type. Column
        /// definitions come first, followed by a composite PRIMARY KEY clause, the foreign key
        /// clauses and the grouped UNIQUE clauses, each prefixed by a comma. Because of IF NOT
        /// EXISTS, an existing table is left as it is even when the class has gained properties
        /// since it was created.
        /// </summary>
        public void CreateTable(Type type, string dbName = "main")
        {
            IEnumerable<PropertyInfo> propertyInfos = type.GetProperties().
                                                        Where(pi => !pi.HasAttribute<IgnoreColumn>());
            StringBuilder queryBuilder = new StringBuilder();
            queryBuilder.AppendFormat("CREATE TABLE IF NOT EXISTS \"{0}\".\"{1}\"(\n", dbName, type.Name);
            List<string> lines = new List<string>();
            List<string> primaryKeys = new List<string>();
            Dictionary<int, List<string>> uniqueGroups = new Dictionary<int, List<string>>();
            Dictionary<Type, (Dictionary<string, string> members, ForeignKey.ActionType onUpdate, ForeignKey.ActionType onDelete)> foreignKeys = 
                new Dictionary<Type, (Dictionary<string, string>, ForeignKey.ActionType, ForeignKey.ActionType)>();
            // Only these CLR types, their Nullable forms and enums whose underlying type appears
            // here can become columns; any other property type makes the method throw.
            Dictionary<Type, string> typeMap = new Dictionary<Type, string>() {
                { typeof(string), "TEXT" },
                { typeof(int), "INTEGER" },
                { typeof(long), "BIGINT" },
                { typeof(DateTime), "DATETIME" },
                { typeof(float), "REAL" },
                { typeof(double), "REAL" },
                { typeof(bool), "BOOLEAN"},
                { typeof(byte[]), "BLOB" },
                { typeof(Guid), "CHARACTER(36)" }
            };
            foreach (PropertyInfo pi in propertyInfos)
            {
                string columnName = ColumnName.GetColumnName(pi);
                // Nullable wrappers and enums are reduced to their base type before the lookup, so
                // an int-backed enum and an int? both become INTEGER.
                Type propType = Nullable.GetUnderlyingType(pi.PropertyType) ?? pi.PropertyType;
                if (propType.IsEnum)
                    propType = Enum.GetUnderlyingType(propType);
                if (!typeMap.TryGetValue(propType, out string propTypeStr))
                    throw new DatabaseException("Unexpected type of attribute: " + columnName);
                List<string> options = new List<string>();
                // An auto-increment key is declared inline on its own column. Other key columns
                // are gathered so that several of them form one table-level key; for example, key
                // properties A and B give PRIMARY KEY ("A", "B").
                if (pi.HasAttribute<PrimaryKey>())
                {
                    if (pi.HasAttribute<AutoIncrement>())
                    {
                        options.Add("PRIMARY KEY");
                        options.Add("AUTOINCREMENT");
                    }
                    else
                    {
                        primaryKeys.Add(columnName);
                    }
                }
                // Foreign key attributes are grouped by referenced type, so several properties
                // that point at the same type become one composite FOREIGN KEY. The referenced
                // column defaults to this column's name, and the referenced property must exist on
                // the referenced type with the same type once Nullable is unwrapped; otherwise the
                // method throws.
                foreach (ForeignKey attribute in pi.GetAttributes<ForeignKey>())
                {
                    if (attribute.RefTable == null)
                        continue;
                    string refColumnName = string.IsNullOrEmpty(attribute.RefColumn) ? columnName : attribute.RefColumn;
                    PropertyInfo refProperty = attribute.RefTable.GetProperty(refColumnName);
                    Type propType2 = Nullable.GetUnderlyingType(pi.PropertyType) ?? pi.PropertyType;
                    Type refPropType = refProperty == null ? null : Nullable.GetUnderlyingType(refProperty.PropertyType) ?? refProperty.PropertyType;
                    if(refProperty == null || !propType2.Equals(refPropType))
                        throw new DatabaseException($"{columnName} attribute refers to wrong property {refColumnName} of type {attribute.RefTable}");
                    if (!foreignKeys.TryGetValue(attribute.RefTable,
                            out (Dictionary<string, string> members, ForeignKey.ActionType onUpdate, ForeignKey.ActionType onDelete) fk))
                    {
                        Dictionary<string, string> columns = new Dictionary<string, string>() {
                            { columnName, refColumnName }
                        };
                        foreignKeys.Add(attribute.RefTable, (columns, attribute.OnUpdateAction, attribute.OnDeleteAction));
                    }
                    else
                    {
                        // All members of a composite key must share their update and delete
                        // actions, because only one action pair is stored and written for each
                        // referenced type.
                        if(fk.onUpdate != attribute.OnUpdateAction || fk.onDelete != attribute.OnDeleteAction)
                            throw new DatabaseException($"Delete or update actions of complex foreign key to type {attribute.RefTable} don't match");
                        // If one property has two attributes that point at the same type, this Add
                        // throws, because the column is already a key in the member map.
                        fk.members.Add(columnName, refColumnName);
                    }
                }

                // MaxLength changes only columns that would be TEXT, turning them into VARCHAR(n);
                // on other column types it has no effect.
                MaxLength maxLength = pi.FirstAttributeOrNull<MaxLength>();
                if(maxLength != null && propTypeStr.Equals(typeMap[typeof(string)]))
                    propTypeStr = $"VARCHAR({maxLength.Value})";

                // A Unique without an id makes just this column unique. Attributes that share an
                // id are collected instead, so two properties X and Y with id 1 produce one UNIQUE
                // ("X", "Y") clause.
                foreach (Unique attribute in pi.GetAttributes<Unique>())
                {
                    if (!attribute.UniqueId.HasValue)
                    {
                        options.Add("UNIQUE");
                    }
                    else
                    {
                        if (!uniqueGroups.TryGetValue(attribute.UniqueId.Value, out List<string> group))
                        {
                            uniqueGroups.Add(attribute.UniqueId.Value, new List<string>() { columnName });
                        }
                        else
                        {
                            group.Add(columnName);
                        }
                    }
                }

                // NOT NULL is added when the IsNullable extension reports the CLR type as
                // non-nullable, or when NotNull is present, even on a nullable type.
                if (pi.PropertyType.IsNullable() == false || pi.HasAttribute<NotNull>())
                    options.Add("NOT NULL");
                // The attribute value is placed into the SQL text exactly as given, without
                // quoting or escaping.
                foreach (Default attribute in pi.GetAttributes<Default>())
                {
                    options.Add($"DEFAULT {attribute.Value}");
                }
                // The collation is applied only when the property type is exactly string; a NoCase
                // attribute on any other type is ignored.
                if (pi.HasAttribute<NoCase>() && typeof(string).Equals(pi.PropertyType))
                    options.Add("COLLATE NOCASE");
                // Trim removes the trailing space left behind when a column has no options.
                lines.Add($"\"{columnName}\" {propTypeStr} {string.Join(" ", options)}".Trim());
            }
            if (lines.Count > 0)
                queryBuilder.Append(string.Join(",\n", lines));
            if (primaryKeys.Count > 0)
                queryBuilder.AppendFormat(",\nPRIMARY KEY ({0})", string.Join(", ", primaryKeys.Select(a => $"\"{a}\"")));
            foreach (KeyValuePair<Type,(Dictionary<string, string> members, ForeignKey.ActionType onUpdate, ForeignKey.ActionType onDelete)> pair in foreignKeys)
            {
                // Keys and Values come from the same dictionary, so the local and referenced
                // column lists line up pair by pair in the same order.
                queryBuilder.AppendFormat(",\nFOREIGN KEY ({0}) REFERENCES \"{1}\"({2}) ON UPDATE {3} ON DELETE {4}",
                    String.Join(", ", pair.Value.members.Keys.Select(a => $"\"{a}\"")), pair.Key.Name,
                    String.Join(", ", pair.Value.members.Values.Select(a => $"\"{a}\"")), pair.Value.onUpdate.GetStringAttributeValue(), pair.Value.onDelete.GetStringAttributeValue());
            }
            foreach (KeyValuePair<int, List<string>> group in uniqueGroups)
            {
                // The group's names are joined with quote, comma, space, quote inside the outer
                // quotes, so each name ends up separately quoted.
                queryBuilder.AppendFormat(",\nUNIQUE (\"{0}\")", String.Join("\", \"", group.Value));
            }
            queryBuilder.Append("\n);");
            // Runs through the interruptable Execute path with no bound arguments.
            Execute(queryBuilder.ToString());
        }

        public void CreateIndex<T>(string dbName = "main")
        {
            CreateIndex(typeof(T), dbName);
        }

        /// <summary>
        /// Creates one single-column index for each Index attribute without an id, and one
        /// multi-column index for each shared id. Unique attributes are gathered the same way as in
        /// CreateTable, but here they only decide whether an index is declared UNIQUE; this method
        /// creates no unique constraint by itself.
        /// </summary>
        public void CreateIndex(Type type, string dbName = "main")
        {
            Dictionary<int, List<PropertyInfo>> groups = new Dictionary<int, List<PropertyInfo>>();
            List<List<PropertyInfo>> uniqueGroupsIndexed = new List<List<PropertyInfo>>();
            Dictionary<int, List<PropertyInfo>> uniqueGroups = new Dictionary<int, List<PropertyInfo>>();
            List<List<PropertyInfo>> uniques = new List<List<PropertyInfo>>(); 

            IEnumerable<PropertyInfo> propertyInfos = type.GetProperties().
                                                        Where(pi => !pi.HasAttribute<IgnoreColumn>());
            foreach (PropertyInfo pi in propertyInfos)
            {
                foreach (Index attribute in pi.GetAttributes<Index>())
                {
                    if (!attribute.IndexId.HasValue)
                    {
                        // An Index without an id always becomes its own one-column index, even
                        // when the same property also belongs to a group.
                        uniqueGroupsIndexed.Add(new List<PropertyInfo> { pi });
                    }
                    else
                    {
                        if (!groups.TryGetValue(attribute.IndexId.Value, out List<PropertyInfo> group))
                        {
                            groups.Add(attribute.IndexId.Value, new List<PropertyInfo>() { pi });
                        }
                        else
                        {
                            group.Add(pi);
                        }
                    }
                }

                foreach (Unique attribute in pi.GetAttributes<Unique>())
                {
                    if (!attribute.UniqueId.HasValue)
                    {
                        uniques.Add(new List<PropertyInfo> { pi })
                            ;
                    }
                    else
                    {
                        if (!uniqueGroups.TryGetValue(attribute.UniqueId.Value, out List<PropertyInfo> group))
                        {
                            uniqueGroups.Add(attribute.UniqueId.Value, new List<PropertyInfo>() { pi });
                        }
                        else
                        {
                            group.Add(pi);
                        }
                    }
                }
            }

            // After these two lines, uniqueGroupsIndexed holds the column list of every index to
            // create, and uniques holds every unique set.
            uniqueGroupsIndexed.AddRange(groups.Values);
            uniques.AddRange(uniqueGroups.Values);
            uniqueGroupsIndexed.ForEach(indexList =>
            {
                // An index is UNIQUE when some unique set contains exactly the same properties.
                // The sets are compared with Except in both directions, so order does not matter:
                // index {A, B} matches unique {B, A} but not {A}.
                bool unique = uniques.Any(uniqueList =>
                    !uniqueList.Except(indexList).Any() && !indexList.Except(uniqueList).Any());
                // The index name is the type name followed by its column names joined with
                // underscores, for example Item_Code_Owner, so IF NOT EXISTS skips an index of
                // that name that already exists. Only the index name carries the schema, because
                // SQLite expects the table after ON to be unqualified.
                string query = $"CREATE{(unique ? " UNIQUE" : string.Empty)} INDEX IF NOT EXISTS \"{dbName}\".\"{type.Name}_{String.Join("_", indexList.Select(pi => ColumnName.GetColumnName(pi)))}\" ON \"{type.Name}\"" +
                               $"({String.Join(", ", indexList.Select(pi => {
                               string val = $"\"{ColumnName.GetColumnName(pi)}\"";
                               if (pi.HasAttribute<NoCase>() && typeof(string).Equals(pi.PropertyType))
                                     val = val + " COLLATE NOCASE";
                               return val;
                               }))});";
                Execute(query);
            });
        }

        public void DropNonUniqueIndex<T>(string dbName = "main")
        {
            DropNonUniqueIndex(typeof(T), dbName);
        }

        public void DropNonUniqueIndex(Type type, string dbName = "main")
        {
            string query = $"PRAGMA \"{dbName}\".index_list(\"{type.Name}\");";
            using IStatement stmt = PrepareStatement(query, false);
            int? nameIndex = null, uniqueIndex = null;
            for (int i = 0; i < stmt.ColumnCount; ++i)
            {
                string columnName = stmt.GetColumnName(i);
                if (string.Equals(columnName, "name"))
                {
                    nameIndex = i;
                } else if (string.Equals(columnName, "unique"))
                {
                    uniqueIndex = i;
                }
            }

            if (nameIndex.HasValue && uniqueIndex.HasValue)
            {
                List<string> indexToDrop = new List<string>();
                while (true)
                {
                    SQLite3Defines.SQLite3Result result = stmt.Step();
                    if (result == SQLite3Defines.SQLite3Result.Done)
                        break;

                    if (result != SQLite3Defines.SQLite3Result.Row)
                        throw new DatabaseException("Cannot execute SQL statement: " + dbImpl.ErrorMessage, result);
                    
                    if(stmt.GetColumnInt(uniqueIndex.Value) == 0)
                        indexToDrop.Add(stmt.GetColumnString(nameIndex.Value));
                }
                indexToDrop.ForEach(idxName =>
                {
                    query = $"DROP INDEX \"{dbName}\".\"{idxName}\";";
                    Execute(query);
                });
            }
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public int Execute(string sql, params object[] args)
        {
            return Execute(true, sql, args);
        }

        /// <summary>
        /// With interruptable set to false, the interruption check is skipped and the lock is held
        /// during preparation. The statement must finish with Done, so a statement that yields a
        /// row is treated as an error. The affected-row count is read after the statement has been
        /// disposed.
        /// </summary>
        public int Execute(bool interruptable, string sql, params object[] args)
        {
            // Null arguments are logged as the word null, and the doubled braces produce literal
            // braces around the argument list.
            Log.Info("{0} args: {{{1}}}", sql, String.Join(", ", args.Select(arg => arg != null ? arg.ToString() : "null")));
            using (IStatement stmt = PrepareStatement(sql, interruptable))
            {
                BindParameters(stmt, args);
                
                SQLite3Defines.SQLite3Result result = stmt.Step();
                if (result != SQLite3Defines.SQLite3Result.Done)
                    throw new DatabaseException("Cannot execute SQL statement: " + dbImpl.ErrorMessage, result);
            }
            return dbImpl.LastRowsAffected;
        }

        public List<T> Select<T>(string sql, params object[] args) where T : new()
        {
            // Each row object is built through Activator with the parameterless constructor that
            // the new() constraint guarantees, then cast back to T.
            return Select(typeof(T), sql, args).ConvertAll(obj => (T)obj);
        }

        /// <summary>
        /// The query must return exactly as many columns as there are non-ignored properties.
        /// Columns are matched to properties by name in ReadData, not by position. Each Row step
        /// adds one object, Done returns the list, and any other result throws.
        /// </summary>
        public List<object> Select(Type dataType, string sql, params object[] args)
        {
            Log.Info("{0} args: {{{1}}}", sql, String.Join(", ", args.Select(arg => arg != null ? arg.ToString() : "null")));
            List<object> res = new List<object>();
            using (IStatement stmt = PrepareStatement(sql))
            {
                PropertyInfo[] columns = dataType.GetProperties().
                                            Where(pi => !pi.HasAttribute<IgnoreColumn>()).ToArray();
                if(columns.Length != stmt.ColumnCount)
                    throw new DatabaseException($"Type {dataType.Name} has {columns.Length} properties, and select query has {stmt.ColumnCount} columns");
                BindParameters(stmt, args);
                while (true)
                {
                    SQLite3Defines.SQLite3Result result = stmt.Step();
                    switch (result)
                    {
                        case SQLite3Defines.SQLite3Result.Done:
                            return res;
                        case SQLite3Defines.SQLite3Result.Row:
                            res.Add(ReadData(dataType, stmt, columns));
                            break;
                        default:
                            throw new DatabaseException("Cannot execute SQL statement: " + dbImpl.ErrorMessage, result);
                    }
                }
            }
        }

        /// <summary>
        /// The statement must return exactly one column. Only the first row is read, and any
        /// further rows are not stepped. An empty result throws instead of returning a default
        /// value.
        /// </summary>
        public T SelectScalar<T>(string sql, params object[] args)
        {
            Log.Info("{0} args: {{{1}}}", sql, String.Join(", ", args.Select(arg => arg != null ? arg.ToString() : "null")));
            using (IStatement stmt = PrepareStatement(sql))
            {
                if(1 != stmt.ColumnCount)
                    throw new DatabaseException("SQL statement is not scalar");
                BindParameters(stmt, args);
                SQLite3Defines.SQLite3Result result = stmt.Step();
                switch (result)
                {
                    case SQLite3Defines.SQLite3Result.Row:
                        return (T)ReadColumn(stmt, 0, typeof(T));
                    case SQLite3Defines.SQLite3Result.Done:
                        throw new DatabaseException("SQL statement returned no data");
                    default:
                        throw new DatabaseException("Cannot execute SQL statement: " + dbImpl.ErrorMessage, result);
                }
            }
        }

        /// <summary>
        /// Properties whose value is null are left out, so the table's default or NULL applies to
        /// them. AutoIncrement properties are skipped unless ignoreAutoIncrement is false. The
        /// method returns the implementation's last inserted row id, or null when no row was
        /// changed, for example when a constraint conflict made INSERT OR IGNORE skip the row.
        /// </summary>
        public int? Insert<T>(T record, string dbName = "main", bool ignoreAutoIncrement = true) where T : new()
        {
            List<string> columnNames = new List<string>();
            List<object> columnValues = new List<object>();
            IEnumerable<PropertyInfo> recordProperties = typeof(T).GetProperties().
                                                                    Where(pi => !pi.HasAttribute<IgnoreColumn>());
            foreach (PropertyInfo column in recordProperties)
            {
                if (column.HasAttribute<AutoIncrement>() && ignoreAutoIncrement)
                    continue;
                object value = column.GetValue(record);
                if (value != null)
                {
                    columnNames.Add(ColumnName.GetColumnName(column));
                    columnValues.Add(value);
                }

            }

            // When every property was null or skipped, DEFAULT VALUES is used. That form is a
            // plain INSERT, so a conflict there raises an error from Execute instead of being
            // ignored.
            string query = columnNames.Count > 0
                ? $"INSERT OR IGNORE INTO \"{dbName}\".\"{typeof(T).Name}\" (\"{string.Join("\", \"", columnNames)}\") " +
                  $"VALUES ({string.Join(", ", columnValues.Select(obj => "?"))})"
                : $"INSERT INTO \"{dbName}\".\"{typeof(T).Name}\" DEFAULT VALUES";
            if (Execute(query, columnValues.ToArray()) <= 0)
                return null;
            return dbImpl.LastInsertedRowId;
        }

        /// <summary>
        /// Returns true only when every name in columnNames appears among the table's columns. Each
        /// name that is found is removed from the list that was passed in, so afterwards the
        /// caller's list holds only the missing names. A null or empty list returns false without
        /// querying the table.
        /// </summary>
        public bool HasColumns(string tableName, List<string> columnNames, string dbName = "main")
        {
            // Double quotes inside the table name are doubled so that it stays a single quoted
            // identifier.
            string query = $"PRAGMA {dbName}.table_info(\"{tableName?.Replace("\"", "\"\"")}\");";
            Log.Info(query);
            bool result = false;
            if (columnNames != null && columnNames.Any())
            {
                using (IStatement stmt = PrepareStatement(query))
                {
                    while (true)
                    {
                        SQLite3Defines.SQLite3Result state = stmt.Step();
                        // Reaching the last row while names are still left returns false.
                        if (state == SQLite3Defines.SQLite3Result.Done)
                            return result;

                        if (state != SQLite3Defines.SQLite3Result.Row)
                            throw new DatabaseException("Cannot execute SQL statement: " + dbImpl.ErrorMessage, state);

                        for (int i = 0; i < stmt.ColumnCount; ++i)
                        {
                            string columnName = stmt.GetColumnName(i);
                            if (string.Equals(columnName, "name"))
                            {
                                object val = ReadColumn(stmt, i, typeof(string));
                                // A NULL name yields no string, so this row is skipped.
                                if(!(val is string columnValue))
                                    break;
                                columnNames.RemoveAll(n => string.Equals(n, columnValue));
                                break;
                            }
                        }
                        // Leaving the loop early, once every requested name has been seen, is the
                        // only path that sets result to true.
                        if(!columnNames.Any())
                            break;
                    }
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// The rollback is non-interruptable, so it still runs after Interrupt has set the flag.
        /// </summary>
        public void ClosePendingTransactions()
        {
            if(dbImpl.IsInTransaction)
                Execute(false, "ROLLBACK;");
        }

        /// <summary>
        /// The flag is set before the lock is taken. New interruptable statements are refused at
        /// once, while the call into the implementation waits for any non-interruptable preparation
        /// already in progress.
        /// </summary>
        public void Interrupt()
        {
            interruptionMode = true;
            lock (interruptionLock) {
                dbImpl.Interrupt();
            }
        }

        /// <summary>
        /// Interruptable statements stay refused after Interrupt until this is called.
        /// </summary>
        public void ResetInterrupt()
        {
            interruptionMode = false;
        }
        
        public void Dispose()
        {
            dbImpl.Close();
        }

        /// <summary>
        /// Returns a prepared statement, which the caller must dispose. Interruptable requests
        /// throw InterruptException while the flag is set. Non-interruptable requests hold the lock
        /// during Prepare, and the finally block releases it even when Prepare throws or returns
        /// null. A null statement throws with the implementation's error message.
        /// </summary>
        private IStatement PrepareStatement(string sql, bool interruptable = true)
        {
            try
            {
                if (!interruptable)
                {
                    Monitor.Enter(interruptionLock);
                }
                else if (interruptionMode)
                {
                    throw new InterruptException();
                }

                IStatement stmt = dbImpl.Prepare(sql);
                if (stmt == null)
                    throw new DatabaseException("Can't prepare SQL statement: " + dbImpl.ErrorMessage);
                return stmt;
            }
            finally
            {
                if (!interruptable)
                {
                    Monitor.Exit(interruptionLock);
                }
            }
        }

        /// <summary>
        /// Creates a fresh instance with the parameterless constructor and fills each property from
        /// the result column whose name equals the property's mapped column name. The name map is
        /// rebuilt for every row. Two properties mapping to the same name throw, as does a result
        /// column with no matching property.
        /// </summary>
        private object ReadData(Type dataType, IStatement statement, PropertyInfo[] columns)
        {
            object target = Activator.CreateInstance(dataType);
            Dictionary<string, PropertyInfo> propMap = new Dictionary<string, PropertyInfo>();
            foreach(PropertyInfo pi in columns) 
            {
                string name = ColumnName.GetColumnName(pi);
                if (propMap.ContainsKey(name))
                    throw new DatabaseException("Ambiguous mapping for column name: " + name);
                propMap.Add(name, pi);
            }
            int nrColumns = columns.Length;
            for (int i = 0; i < nrColumns; ++i)
            {
                string name = statement.GetColumnName(i);
                if (!propMap.TryGetValue(name, out PropertyInfo propInfo))
                    throw new DatabaseException("No mapping for column name: " + name);
                // IgnoreUTCConversion only has an effect when the value is read into a DateTime
                // property.
                propInfo.SetValue(target, ReadColumn(statement, i, propInfo.PropertyType, propInfo.HasAttribute<IgnoreUTCConversion>()));
            }
            return target;
        }

        /// <summary>
        /// Chooses the conversion by the SQLite storage type of this row's value, then checks it
        /// against the destination type. NULL is accepted only for nullable destinations and comes
        /// back as null; any pairing not handled below throws.
        /// </summary>
        private object ReadColumn(IStatement statement, int index, Type destType, bool ignoreUTCConversion = false)
        {
            object val = null;
            SQLite3Defines.SQLite3ColumnType type = statement.GetColumnType(index);
            Type underlyingType = Nullable.GetUnderlyingType(destType) ?? destType;
            switch (type)
            {
                case SQLite3Defines.SQLite3ColumnType.Null:
                    if(!destType.IsNullable())
                        throw new DatabaseException($"Can't set null to non-nullable type {destType} at index {index}");
                    break;
                case SQLite3Defines.SQLite3ColumnType.Integer:
                    if (typeof(bool).Equals(underlyingType))
                    {
                        // Only 1 gives true; 0, 2 or any other stored integer gives false.
                        val = statement.GetColumnInt(index) == 1;
                    }
                    else if (typeof(int).Equals(underlyingType))
                    {
                        val = statement.GetColumnInt(index);
                    }
                    else if (underlyingType.IsEnum)
                    {
                        // Only defined enum values are accepted. For example, a stored 5 for an
                        // enum whose members are 0 to 2 throws.
                        int enumInt = statement.GetColumnInt(index);
                        if (!Enum.IsDefined(underlyingType, enumInt))
                            throw new DatabaseException($"Invalid enum mapping of type {destType} at index {index}");

                        val = Enum.ToObject(underlyingType, enumInt);
                    }
                    else if (typeof(long).Equals(underlyingType))
                    {
                        val = statement.GetColumnInt64(index);
                    }
                    else
                    {
                        throw new DatabaseException($"Invalid mapping of type {destType} at index {index}");
                    }
                    break;
                case SQLite3Defines.SQLite3ColumnType.Float:
                    if(!typeof(float).Equals(underlyingType) && !typeof(double).Equals(underlyingType))
                        throw new DatabaseException($"Invalid mapping of type {destType} at index {index}");
                    // SQLite stores floating values as double, so ChangeType narrows them when the
                    // destination is float.
                    val = Convert.ChangeType(statement.GetColumnDouble(index), underlyingType);
                    break;
                case SQLite3Defines.SQLite3ColumnType.Blob:
                    if(!typeof(Byte[]).Equals(underlyingType))
                        throw new DatabaseException($"Invalid mapping of type {destType} at index {index}");
                    val = statement.GetColumnBytes(index);
                    break;
                case SQLite3Defines.SQLite3ColumnType.Text:
                    if (typeof(string).Equals(underlyingType))
                    {
                        val = statement.GetColumnString(index);
                    }
                    else if (typeof(DateTime).Equals(underlyingType))
                    {
                        if (ignoreUTCConversion)
                        {
                            // The text is taken as local time and is not shifted.
                            val = DateTime.ParseExact(statement.GetColumnString(index), "yyyy-MM-dd HH:mm:ss",
                                CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces | DateTimeStyles.AssumeLocal);
                        }
                        else
                        {
                            // The stored text is read as UTC and converted to local time; for
                            // example, 12:00:00 read on a machine at UTC+2 becomes 14:00 local.
                            // DateTime.MinValue stays in UTC, matching BindParameters, which
                            // writes MinValue without converting it.
                            DateTime dt = DateTime.ParseExact(statement.GetColumnString(index), "yyyy-MM-dd HH:mm:ss", 
                                CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces | DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal);
                            val = TimeZoneInfo.ConvertTime(dt, dt.Equals(DateTime.MinValue) 
                                ? TimeZoneInfo.Utc 
                                : (TimeZoneInfo.Local ?? TimeZoneInfo.Utc));
                        }
                    }
                    else if (typeof(Guid).Equals(underlyingType))
                    {
                        // Guid text is parsed back here, and BindParameters writes
                        // Guid.ToString().
                        val = new Guid(statement.GetColumnString(index));
                    }
                    else
                    {
                        throw new DatabaseException($"Invalid mapping of type {destType} at index {index}");
                    }
                    break;
                default:
                    throw new DatabaseException("Unexpected column type: " + type.ToString());
            }
            return val;
        }

        /// <summary>
        /// Binds arguments to SQLite parameter positions 1 through BindCount. Fewer arguments than
        /// parameters throws, and extra arguments are ignored. Each binder is chosen by the
        /// argument's runtime type, and enums use their underlying type.
        /// </summary>
        private void BindParameters(IStatement statement, object[] args)
        {
            if (args.Length < statement.BindCount)
                throw new DatabaseException($"SQL statement requires {statement.BindCount} arguments, but only {args.Length} are passed in");

            Dictionary<Type, Func<IStatement, int, object, SQLite3Defines.SQLite3Result>> typeMap = new Dictionary<Type, Func<IStatement, int, object, SQLite3Defines.SQLite3Result>>()
            {
                { typeof(int), (s, i, v) => s.BindInt(i, (int)v) },
                { typeof(long), (s, i, v) => s.BindInt64(i, (long)v) },
                { typeof(string), (s, i, v) => s.BindString(i, (string)v) },
                { typeof(bool), (s, i, v) => s.BindInt(i, (bool)v ? 1 : 0) },
                { typeof(double), (s, i, v) => s.BindDouble(i, (double)v) },
                { typeof(float), (s, i, v) => s.BindDouble(i, Convert.ToDouble(v)) },
                { typeof(DateTime), (s, i, v) => s.BindString(i, ((DateTime)v).Equals(DateTime.MinValue) ? DateTime.MinValue.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) : ((DateTime)v).ToUniversalTime().ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)) },
                { typeof(byte[]), (s, i, v) => s.BindBlob(i, (byte[])v) },
                { typeof(Guid), (s, i, v) => s.BindString(i, ((Guid)v).ToString()) }
            };

            // index walks the argument array and stmtIndex the 1-based parameter positions; the
            // loop stops when either one runs out.
            for (int index = 0, stmtIndex = 1; index < args.Length && stmtIndex <= statement.BindCount; index++, stmtIndex++)
            {
                object value = args[index];
                Func<IStatement, int, object, SQLite3Defines.SQLite3Result> bindFunc;
                if (value == null)
                {
                    // A null argument binds NULL whatever the parameter's intended type.
                    bindFunc = (s, i, v) => s.BindNull(i);
                }
                else
                {
                    Type valueType = value.GetType();
                    if (valueType.IsEnum) {
                        valueType = Enum.GetUnderlyingType(valueType);
                    }
                    
                    if (!typeMap.TryGetValue(valueType, out bindFunc))
                        throw new DatabaseException($"Unexpected argument type {value.GetType()} of argument {index}");                    
                }

                SQLite3Defines.SQLite3Result result = bindFunc(statement, stmtIndex, value);
                // On a Range result, index is decremented so the loop increment cancels it out
                // while stmtIndex still advances, and the same argument is tried at the next
                // position. For example, if argument 0 returns Range at position 1, it is next
                // bound at position 2.
                if (result == SQLite3Defines.SQLite3Result.Range)
                    index--;
                else if(result != SQLite3Defines.SQLite3Result.Ok)
                    throw new DatabaseException($"Cannot bind argument {index} to position {stmtIndex}");
            }
            
        }
    }
}

/*
 * Links a property to a SQLite column name and resolves a property's column name, using the
 * attribute's name when present and the property's own name otherwise.
 */
using System;
using System.Reflection;
using Utils.Common;

namespace SQLite3.Common
{
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public class ColumnName : Attribute
    {
        public string SQLiteName { get; private set; }

        public ColumnName(string sqliteName)
        {
            SQLiteName = sqliteName;
        }

        /// <summary>
        /// If ColumnName is absent, pi.Name is returned. Because AllowMultiple is false,
        /// GetCustomAttribute finds at most one instance and cannot hit an ambiguous match.
        /// </summary>
        public static string GetColumnName(PropertyInfo pi)
        {
            if (!Reflection.HasAttribute<ColumnName>(pi))
            {
                return pi.Name;
            }

            return pi.GetCustomAttribute<ColumnName>().SQLiteName;
        }
    }
}

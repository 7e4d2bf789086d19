using System;

namespace SQLite3.Common
{
    /// <summary>
    /// SQLite's own numeric codes, as the native calls return and take them.
    /// </summary>
    public static class SQLite3Defines
    {
        public enum SQLite3Result
        {
            Ok = 0,
            Interrupt = 9,
            Full = 13,
            Range = 25,
            Row = 100,
            Done = 101,
        }

        public enum SQLite3ColumnType
        {
            Integer = 1,
            Float = 2,
            Text = 3,
            Blob = 4,
            Null = 5,
        }

        /// <summary>
        /// The flags of sqlite3_open_v2.
        /// </summary>
        [Flags]
        public enum SQLite3AccessType
        {
            ReadWrite = 0x2,
            Create = 0x4,
        }
    }
}

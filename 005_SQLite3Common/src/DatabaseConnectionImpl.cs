/*
 * Implements the managed connection contract over one native SQLite connection handle, forwarding
 * each call to the INativeDatabaseConnectionImpl given at construction. Open stores the handle,
 * the getters and Prepare pass it back down, and Close releases it and resets it to IntPtr.Zero,
 * which marks the connection as closed. Text crosses the native boundary as null-terminated UTF-8:
 * StringToUTF8 builds it and StringFromUtf8 reads it back.
 */
using System;
  using System.Runtime.InteropServices;
  using System.Text;
  
  using static SQLite3.Common.SQLite3Defines;
  
  namespace SQLite3.Common
  {
    /*
    *  Implementation of SQLite3 methods specific to certain DatabaseProvider
    *  Platform/Bindings independent
    */
    public class DatabaseConnectionImpl : IDatabaseConnectionImpl
    {
        public string ErrorMessage
        {
            // The native message pointer is decoded at once into a managed string, and that native
            // buffer is not freed here.
            get { return StringFromUtf8(nativeDbConnectionImpl.GetErrorMessage(dbConnection)); }
        }
  
        public int LastInsertedRowId
        {
            // The native row id is 64-bit, and Convert.ToInt32 throws OverflowException when it
            // exceeds Int32.MaxValue, for example 2147483648.
            get { return Convert.ToInt32(nativeDbConnectionImpl.GetLastInsertedRowId(dbConnection)); }
        }
  
        public int LastRowsAffected
        {
            get { return nativeDbConnectionImpl.GetLastRowsAffected(dbConnection); }
        }
  
        public bool IsInTransaction
        {
            // A zero autocommit status means a BEGIN or an outer SAVEPOINT is open, so zero maps
            // to true.
            get { return nativeDbConnectionImpl.GetAutoCommitStatus(dbConnection) == 0; }
        }
  
        public bool Open(string path, SQLite3AccessType accessType)
        {
            // Releases any handle from an earlier Open before the out parameter below overwrites
            // dbConnection.
            Close();
  
            byte[] pathArray = StringToUTF8(path);
            // The access type's enum value is passed straight through as the native open flags.
            var result = nativeDbConnectionImpl.Open(pathArray, out dbConnection, (int) accessType, IntPtr.Zero);
  
            bool succeeded = result == SQLite3Result.Ok;
  
            return succeeded;
        }
  
        public void Close()
        {
            // Closing when already closed, or before any Open, does nothing.
            if (dbConnection == IntPtr.Zero)
                return;
  
            nativeDbConnectionImpl.Close(dbConnection);
  
            dbConnection = IntPtr.Zero;
        }
  
        public IStatement Prepare(string sql)
        {
            // C# strings are unicode and have to be converted to UTF8 using the Encoding class
            byte[] sqlBytes = StringToUTF8(sql);
            // The -1 length passed below makes the native call read the SQL up to the zero byte
            // that StringToUTF8 appends.
            SQLite3Result result;
            IntPtr nativeStatement;
  
            // Compile SQL statement
            result = nativeDbConnectionImpl.Prepare(dbConnection, sqlBytes, -1, out nativeStatement, IntPtr.Zero);
  
            // An interrupt throws InterruptException, while any other failure returns null, so
            // callers must check for null and may read ErrorMessage for the reason.
            if (SQLite3Result.Interrupt == result)
            {
                throw new InterruptException("SQL prepare statement interrupted");
            }
            else if (result != SQLite3Result.Ok)
            {
                return null;
            }
  
            // The Statement takes over the native handle and finalizes it on Dispose.
            return new Statement(nativeDbConnectionImpl.NativeStatementImpl, nativeStatement);
        }

        public void Interrupt()
        {
            // Makes a running prepare or step on this connection end with Interrupt, which Prepare
            // and Statement turn into InterruptException.
            nativeDbConnectionImpl.InterruptOperation(dbConnection);
        }

        #region Object interface

        internal DatabaseConnectionImpl(INativeDatabaseConnectionImpl nativeDbConnectionImpl)
        {
            this.nativeDbConnectionImpl = nativeDbConnectionImpl;
        }

        #endregion

        #region Utils
  
        internal static byte[] StringToUTF8(string str)
        {
            // Returned array should be N-byte length, where N = byte count of UTF8 encoding of current string
            // plus 1 for null terminator that is to be appended
            int byteCount = Encoding.UTF8.GetByteCount(str);
            byte[] result = new byte[byteCount + 1]; // ADD 1 FOR NULL TERMINATOR
            // Example: "héllo" encodes to 6 bytes, so the array has 7, and its last byte stays 0
            // because new arrays are zero-filled.
            Encoding.UTF8.GetBytes(str, 0, str.Length, result, 0);
            return result;
        }
  
        internal static string StringFromUtf8(IntPtr nativeUtf8)
        {
            // Need to find the b'\0' terminator
            int utf8Length = 0;
            // Example: the native bytes 'a', 'b', 0 stop the loop with utf8Length 2, so two bytes
            // are copied and decoded.
            while (Marshal.ReadByte(nativeUtf8, utf8Length) != 0)
            {
                ++utf8Length;
            }
  
            // Convert the UTF8 to C# (UTF16) 
            var managedArray = new byte[utf8Length];
            Marshal.Copy(nativeUtf8, managedArray, 0, managedArray.Length);
            return Encoding.UTF8.GetString(managedArray);
        }

        #endregion

        #region Fields

        private readonly INativeDatabaseConnectionImpl nativeDbConnectionImpl;

        /// <summary>
        /// IntPtr.Zero whenever no connection is open; it is set by the native open and cleared by
        /// Close.
        /// </summary>
        private IntPtr dbConnection;

        #endregion
    }
  }

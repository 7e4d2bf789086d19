/*
 * Owns one native statement handle and turns the platform's raw statement calls into the managed
 * IStatement operations. DatabaseConnectionImpl.Prepare creates it. Callers then bind by 1-based
 * index, Step through rows, read columns by 0-based index, and call Dispose to finalize the
 * handle. Step and every Bind method turn an Interrupt result into InterruptException and return
 * every other result code to the caller. Text in both directions goes through the UTF-8 helpers of
 * DatabaseConnectionImpl.
 */
using System;
  using System.Runtime.InteropServices;
  using static SQLite3.Common.SQLite3Defines;
  namespace SQLite3.Common
  {
    /*
    *  Implementation of SQLite3 methods that concern statements and 
    *  applies to all C# platforms that wrap around native C
    */
    internal sealed class Statement : IStatement
    {
        public int ColumnCount { get { return nativeStatementImpl.GetColumnCount(statement); } }
  
        public int BindCount { get { return nativeStatementImpl.GetBindCount(statement); } }
  
        public SQLite3Result Step()
        {
            // Results other than Interrupt, including errors, come back unchanged, so callers must
            // test for the row and done codes themselves.
            SQLite3Result result = nativeStatementImpl.Step(statement);
            if (SQLite3Result.Interrupt == result)
            {
                throw new InterruptException("SQL step statement interrupted");
            }
            return result;
        }
  
        public string GetColumnName(int index)
        {
            // The name is decoded at once into a managed string, so the native pointer is not
            // kept.
            IntPtr perhapsAnsiString = nativeStatementImpl.GetColumnName(statement, index);
            return DatabaseConnectionImpl.StringFromUtf8(perhapsAnsiString);
        }
  
        public SQLite3ColumnType GetColumnType(int index)
        {
            var result = nativeStatementImpl.GetColumnType(statement, index);
            return result;
        }
  
        public int GetColumnInt(int index)
        {
            return nativeStatementImpl.GetColumnInt(statement, index);
        }
  
        public long GetColumnInt64(int index)
        {
            return nativeStatementImpl.GetColumnInt64(statement, index);
        }
  
        public string GetColumnString(int index)
        {
            IntPtr perhapsAnsiString = nativeStatementImpl.GetColumnText(statement, index);
            return DatabaseConnectionImpl.StringFromUtf8(perhapsAnsiString);
        }
  
        public byte[] GetColumnBytes(int index)
        {
            // The length is read first: a 3-byte blob yields a 3-byte array copied from the blob
            // pointer, and a zero length returns an empty array without asking for the pointer.
            int length = nativeStatementImpl.GetColumnBytes(statement, index);
            var buffer = new byte[length];
            if (length > 0)
                Marshal.Copy(nativeStatementImpl.GetColumnBlob(statement, index), buffer, 0, length);
            return buffer;
        }
  
        public double GetColumnDouble(int index)
        {
            return nativeStatementImpl.GetColumnDouble(statement, index);
        }
  
        public SQLite3Result BindNull(int index)
        {
            SQLite3Result result = nativeStatementImpl.BindNull(statement, index);
            if (SQLite3Result.Interrupt == result)
            {
                throw new InterruptException("SQL BindNull statement interrupted");
            }
            return result;
        }
  
        public SQLite3Result BindInt(int index, int value)
        {
            SQLite3Result result = nativeStatementImpl.BindInt(statement, index, value);
            if (SQLite3Result.Interrupt == result)
            {
                throw new InterruptException("SQL BindInt statement interrupted");
            }
            return result;
        }
  
        public SQLite3Result BindInt64(int index, long value)
        {
            SQLite3Result result = nativeStatementImpl.BindInt64(statement, index, value);
            if (SQLite3Result.Interrupt == result)
            {
                throw new InterruptException("SQL BindInt64 statement interrupted");
            }
            return result;
        }
  
        public SQLite3Result BindDouble(int index, double value)
        {
            SQLite3Result result = nativeStatementImpl.BindDouble(statement, index, value);
            if (SQLite3Result.Interrupt == result)
            {
                throw new InterruptException("SQL BindDouble statement interrupted");
            }
            return result;
        }
  
        public SQLite3Result BindString(int index, string value)
        {
            // The encoded bytes end in a zero byte and the length passed is -1, so SQLite reads up
            // to the first zero byte, which cuts text that contains U+0000 at that character.
            byte[] valueBytes = DatabaseConnectionImpl.StringToUTF8(value);
            // new IntPtr(-1) makes SQLite take its own copy, so valueBytes may be collected after
            // the call.
            SQLite3Result result = nativeStatementImpl.BindText(statement, index, valueBytes, -1, new IntPtr(-1));
            if (SQLite3Result.Interrupt == result)
            {
                throw new InterruptException("SQL BindString statement interrupted");
            }
  
            return result;
        }
  
        public SQLite3Result BindBlob(int index, byte[] value)
        {
            // A null array throws NullReferenceException before any native call is made.
            SQLite3Result result = nativeStatementImpl.BindBlob(statement, index, value, value.Length, new IntPtr(-1));
            if (SQLite3Result.Interrupt == result)
            {
                throw new InterruptException("SQL BindBlob statement interrupted");
            }
  
            return result;
        }
  
        public void Dispose()
        {
            // Releases the native statement; the result code of finalize is not examined.
            nativeStatementImpl.Finalize(statement);
        }
  
        #region Object interface
  
        /// <summary>
        /// Takes over the handle; nativeStatement must be the statement implementation of the
        /// connection that prepared it.
        /// </summary>
        public Statement(INativeStatementImpl nativeStatement, IntPtr statement)
        {
            nativeStatementImpl = nativeStatement;
            this.statement = statement;
        }
  
        #endregion
  
        private readonly IntPtr statement;
  
        private readonly INativeStatementImpl nativeStatementImpl;
    }
  }

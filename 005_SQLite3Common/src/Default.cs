/*
 * Turns a property's default value into SQLite literal text when the attribute is built and stores
 * it in Value. The value's runtime type selects a formatter from a fixed table. Enums are
 * formatted as their underlying integer type, and null becomes NULL.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;

namespace SQLite3.Common
{
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public class Default : Attribute
    {
        /// <summary>
        /// Numbers use the invariant culture so decimals keep a dot, for example 3.5 gives 3.5.
        /// Strings, DateTime and Guid values are wrapped in double quotes, so "abc" becomes
        /// "\"abc\"".
        /// </summary>
        static readonly ReadOnlyDictionary<Type, Func<object, string>> DefaultValueMapping = new ReadOnlyDictionary<Type, Func<object, string>>(
            new Dictionary<Type, Func<object, string>>
            {
                { typeof(int), v => Convert.ToInt32(v).ToString() },
                { typeof(long), v => Convert.ToInt64(v).ToString() },
                { typeof(string), v => string.Format("\"{0}\"", v) },
                //SQLite does not have a separate Boolean storage class. Instead, Boolean values are stored as integers 0 (false) and 1 (true). 
                { typeof(bool), v => Convert.ToBoolean(v) ? "1" : "0" },
                { typeof(double), v => Convert.ToDouble(v).ToString(CultureInfo.InvariantCulture) },
                { typeof(float), v => Convert.ToSingle(v).ToString(CultureInfo.InvariantCulture) },
                { typeof(DateTime), v => string.Format("\"{0}\"", ((DateTime)v).ToUniversalTime().ToString("yyyy-MM-dd HH:mm:ss")) },
                { typeof(Guid), v => string.Format("\"{0}\"", ((Guid)v).ToString()) },
            });

        public Default(object value)
        {
            // Null cannot be looked up by type, so it is handled before the table lookup.
            if (value == null)
            {
                Value = "NULL";
                return;
            }

            Type objectType = value.GetType();
            // An int-backed enum is looked up as int, so Convert.ToInt32 yields its number. A
            // byte-backed enum maps to byte, which has no entry, so it throws.
            if (objectType.IsEnum)
            {
                objectType = Enum.GetUnderlyingType(objectType);
            }
            
            Func<object, string> valueToString;
            // Types outside the table, such as short or decimal, are rejected at construction
            // rather than producing an unknown literal.
            if (!DefaultValueMapping.TryGetValue(objectType, out valueToString))
            {
                throw new ArgumentException("Unexpected default value type: " + objectType.Name);
            }
            Value = valueToString.Invoke(value);
        }

        public string Value { get; private set; }
    }
}

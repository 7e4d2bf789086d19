/*
 * Marker attribute with no data, allowed once per property and inherited.
 */
using System;

namespace SQLite3.Common
{
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public class NotNull : Attribute
    {
        public NotNull()
        {
        }
    }
}

/*
 * Marker attribute with no data for properties, allowed once per property and inherited.
 */
using System;

namespace SQLite3.Common
{
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public class IgnoreColumn : Attribute
    {
        public IgnoreColumn()
        {
        }
    }
}

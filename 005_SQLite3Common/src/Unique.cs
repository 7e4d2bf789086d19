/*
 * Marks a property with a uniqueness attribute and an optional id. Several instances may sit on
 * one property. UniqueId is null when no id is given.
 */
using System;

namespace SQLite3.Common
{
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = true)]
    public class Unique : Attribute
    {
        public int? UniqueId { get; private set;}

        public Unique()
        {
            UniqueId = null;
        }

        public Unique(int uniqueId)
        {
            UniqueId = uniqueId;
        }
    }
}

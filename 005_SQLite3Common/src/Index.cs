/*
 * Marks a property for an index, with an optional id. Several instances may sit on one property.
 * IndexId stays null when the parameterless constructor is used.
 */
using System;

namespace SQLite3.Common
{
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = true)]
    public class Index : Attribute
    {
        public int? IndexId { get; private set;}

        public Index()
        {
            IndexId = null;
        }

        public Index(int indexId)
        {
            IndexId = indexId;
        }
    }
}

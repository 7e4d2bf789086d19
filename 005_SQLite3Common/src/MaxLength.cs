/*
 * Attribute for properties that stores the integer length passed to its constructor.
 */
using System;
namespace SQLite3.Common
{
  [AttributeUsage(AttributeTargets.Property)]
  public class MaxLength : Attribute
  {
    public int Value
    {
      get;
      private set;
    }

    public MaxLength(int length)
    {
      Value = length;
    }
  }
}

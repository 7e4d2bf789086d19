using System;

namespace Utils.Common
{
    /// <summary>
    /// Without AttributeUsage, this applies to any target, at most once each.
    /// </summary>
    public class StringAttribute : Attribute
    {
        public string Value { get; private set; }

        public StringAttribute(string value)
        {
            Value = value;
        }
    }
    /// <summary>
    /// Same defaults: any target, one per element.
    /// </summary>
    public class IntAttribute : Attribute
    {
        public int Value { get; private set; }

        public IntAttribute(int value)
        {
            Value = value;
        }
    }
}

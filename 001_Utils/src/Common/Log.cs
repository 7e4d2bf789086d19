using System;

namespace Utils.Common
{
    /// <summary>
    /// The logging facade: every call goes to the sink in logImpl, and does nothing while none is
    /// set. Debug has no level of its own in ILogImpl and is logged as Info.
    /// </summary>
    public static class Log
    {
        public static ILogImpl logImpl;

        public static void Info(string log, params object[] args) => logImpl?.Info(log, args);

        public static void Warning(string log, params object[] args) => logImpl?.Warning(log, args);

        public static void Error(string log, params object[] args) => logImpl?.Error(log, args);

        public static void Debug(string log, params object[] args) => logImpl?.Info(log, args);
    }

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

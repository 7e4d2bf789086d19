using System;
using System.Reflection;

namespace Utils.Common
{
    /// <summary>
    /// Reads the StringAttribute and IntAttribute that tag an enum member; null when the member
    /// carries none.
    /// </summary>
    public static class EnumExtension
    {
        public static string GetStringAttributeValue(this Enum value) =>
            GetMemberAttribute<StringAttribute>(value)?.Value;

        public static int? GetIntAttributeValue(this Enum value) =>
            GetMemberAttribute<IntAttribute>(value)?.Value;

        private static TAttr GetMemberAttribute<TAttr>(Enum value) where TAttr : Attribute =>
            value?.GetType().GetField(value.ToString())?.GetCustomAttribute<TAttr>(false);
    }

    public static class ObjectExtension
    {
        /// <summary>
        /// Hands the object to the action, so a freshly created one can be used in one expression.
        /// </summary>
        public static T With<T>(this T obj, Action<T> action)
        {
            action(obj);
            return obj;
        }
    }
}

using Utils.Common;

namespace Wearable.Common
{
    /// <summary>
    ///     Password recovery contact method; the wire value is matched without regard to case
    /// </summary>
    public enum ContactMethod
    {
        /// <summary>
        ///     No or an unknown method
        /// </summary>
        Unknown,

        [String("email")] Email,

        [String("phone")] Phone
    }
}

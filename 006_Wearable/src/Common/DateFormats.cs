namespace Wearable.Common
{
    /// <summary>
    ///     Date formats of the panel API, invariant culture
    /// </summary>
    public static class DateFormats
    {
        /// <summary>
        ///     Calendar dates, read as local: media days ("yyyyMMdd") and travel plan dates
        ///     ("MM/dd/yy")
        /// </summary>
        public static readonly string[] ApiValidLocalFormats = { "yyyyMMdd", "MM/dd/yy" };

        /// <summary>
        ///     Times sent in UTC: notification and motion data timestamps ("yyyyMMdd HH:mm:ss") and
        ///     meter finder times ("yyyy-MM-dd HH:mm:ss")
        /// </summary>
        public static readonly string[] ApiValidUtcFormats = { "yyyyMMdd HH:mm:ss", "yyyy-MM-dd HH:mm:ss" };
    }
}

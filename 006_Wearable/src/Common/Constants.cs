namespace Wearable.Common
{
    /// <summary>
    ///     App-wide constants
    /// </summary>
    public static class Constants
    {
        /// <summary>
        ///     Stored flag: secure storage failed with an I/O error
        /// </summary>
        public const string SecureStorageIoFailedKey = Settings.KeySecureStorageIOFailed;
    }
}

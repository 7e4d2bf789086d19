namespace Wearable.Common
{
    /// <summary>
    /// Error codes of the panel API that screens tell apart, beside those of PanelHttpResponse.
    /// </summary>
    public static class PanelRestError
    {
        /// <summary>The device data the app sent does not match what the panel holds for it.</summary>
        public const int InconsistentDeviceData = 198;
    }
}

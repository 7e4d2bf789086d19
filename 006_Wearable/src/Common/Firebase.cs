using System;

namespace Wearable.Common
{
    /// <summary>
    ///     Firebase Remote Config and Cloud Messaging settings of the app
    /// </summary>
    public static class Firebase
    {
        /// <summary>
        ///     How long fetched remote config values are used before they are fetched again
        /// </summary>
        public static readonly TimeSpan RemoteConfigCacheValidityPeriod = TimeSpan.FromHours(12);

        /// <summary>
        ///     Pause between a push notification and reloading the notification list, so the
        ///     server lists the new message
        /// </summary>
        public static readonly TimeSpan PushNotificationListReloadRespite = TimeSpan.FromSeconds(3);

        /// <summary>
        ///     The "data" payload of a push notification
        /// </summary>
        public sealed class NotificationData
        {
            /// <summary>
            ///     Text to show
            /// </summary>
            public string Message { get; set; }

            /// <summary>
            ///     A silent notification is logged, not shown
            /// </summary>
            public bool IsSilent { get; set; }
        }
    }
}

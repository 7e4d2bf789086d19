using SQLite3.Common;

namespace Wearable.Common
{
    /// <summary>
    /// A Notification.Locale entry in the local DB for sending / receiving localized notifications from the server.
    /// </summary>
    /// <remarks>
    /// The <see cref="EncryptedMsg"/> and <see cref="EncryptedTitle"/> properties hold encrypted bytes.
    /// Locale sensitive notifications from the server contain a localized flag and a list of localized content
    /// keyed by locale.
    ///
    ///     "localized": true  // Identifies this notification as having localized content.
    ///     "listLocalized": [
    ///         {
    ///             "locale": "en",
    ///             "title": "title",
    ///             "message": "message"
    ///         },
    ///         {
    ///             "locale": "es",
    ///             "title": "título",
    ///             "message": "mensaje"
    ///         }
    ///     ]
    /// </remarks>
    public sealed class NotificationLocale
    {
        /// <summary>
        /// NotificationId and Locale together form the key, so each notification holds one row per
        /// locale. Updating or deleting the parent Notification cascades to these rows.
        /// </summary>
        [PrimaryKey, ForeignKey(typeof(Notification), ForeignKey.ActionType.Cascade, ForeignKey.ActionType.Cascade, nameof(Notification.Id))]
        public long NotificationId { get; set; }

        /// <summary>
        /// Locale is required and compared without case, so locales differing only by letter case
        /// count as the same key.
        /// </summary>
        [PrimaryKey, NotNull, MaxLength(2), NoCase]
        public string Locale { get; set; }

        // Encrypted msg
        public byte[] EncryptedMsg { get; set; }

        // Encrypted title
        public byte[] EncryptedTitle { get; set; }
    }
}

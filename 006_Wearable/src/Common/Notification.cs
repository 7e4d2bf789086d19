using System;
using System.Collections.Generic;
using SQLite3.Common;
using static Wearable.Common.Settings;

namespace Wearable.Common
{
    /// <summary>
    ///     A notification in the offline cache: positive IDs come from the server, negative ones
    ///     are the app's predefined messages. Its texts are in <see cref="NotificationLocale" />.
    /// </summary>
    public sealed class Notification
    {
        [PrimaryKey]
        public long Id { get; set; }

        /// <summary>
        ///     Panelist the notification is for
        /// </summary>
        [NotNull]
        public string RecipientId { get; set; }

        [NotNull]
        public DateTime ReceivedAt { get; set; }

        /// <summary>
        ///     Null while unread
        /// </summary>
        public DateTime? ReadAt { get; set; }

        /// <summary>
        ///     Deleted here but not yet on the server
        /// </summary>
        [Default(false)]
        public bool IsDeleted { get; set; }
    }

    /// <summary>
    ///     A notification with its texts per language, each a (message, title) pair, decrypted
    ///     for display and encrypted as cached
    /// </summary>
    public sealed class LocalizedNotification
    {
        public Notification Notification { get; set; }

        public Dictionary<Language, (string message, string notificationTitle)> DecryptedLocalizations { get; set; }

        public Dictionary<Language, (byte[] encryptedMessage, byte[] encryptedTitle)> EncryptedLocalizations { get; set; }
    }
}

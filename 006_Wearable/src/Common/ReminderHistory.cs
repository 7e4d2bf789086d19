using System;
using SQLite3.Common;

namespace Wearable.Common
{
    /// <summary>
    ///     Wear personal reminder history event
    /// </summary>
    public sealed class ReminderHistory
    {
        /// <summary>
        ///     Event id max
        /// </summary>
        private const int MaxEventIdLength = 32;

        /// <summary>
        ///     Timestamp of reminder history event
        /// </summary>
        [PrimaryKey]
        public DateTime Timestamp { get; set; }

        /// <summary>
        ///     History event id
        /// </summary>
        [NotNull]
        [MaxLength(MaxEventIdLength)]
        public string EventId { get; set; }

        /// <summary>
        ///     History event data; meaning depends on event id
        /// </summary>
        public string Data { get; set; }
    }
}

/*
 * Maps a UITrace row: a Guid key that also references TraceLog, required screen and event numbers,
 * and an optional encrypted payload.
 */
using System;

using SQLite3.Common;

namespace Caltavia.Common
{
    public sealed class UITrace
    {
        [PrimaryKey]
        [ForeignKey(typeof(TraceLog))]
        public Guid Id { get; set; }

        [NotNull]
        public int? ScreenId { get; set; }

        [NotNull]
        public CaltaviaAppTrace.ScreenEvent? EventId { get; set; }

        public byte[] EncryptedData { get; set; }
    }
}

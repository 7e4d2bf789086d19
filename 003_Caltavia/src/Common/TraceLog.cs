/*
 * Describes the parent trace row: a Guid key, a required timestamp and an optional export time,
 * both marked Index(1).
 */
using System;

using SQLite3.Common;
using Index = SQLite3.Common.Index;

using Caltavia.Common;

using Utils.Common;

namespace Caltavia.Common
{
    public sealed class TraceLog
    {
        [PrimaryKey]
        public Guid Id { get; set; }

        [NotNull]
        [Index(1)]
        public DateTime? Timestamp { get; set; }

        [Index(1)]
        public DateTime? ExportedAt { get; set; }
    }
}

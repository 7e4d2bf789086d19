/*
 * Describes a stored trace row whose Guid key also references a TraceLog row, with a required
 * event id, optional level and encrypted payload.
 */
using System;

using SQLite3.Common;

using Caltavia.Common;

using Utils.Common;

namespace Caltavia.Common
{
    public sealed class GWTrace
    {
        [PrimaryKey]
        [ForeignKey(typeof(TraceLog))]
        public System.Guid Id { get; set; }

        [NotNull]
        public int? EventId { get; set; }

        public int? Level { get; set; }

        public byte[] EncryptedData { get; set; }
    }
}

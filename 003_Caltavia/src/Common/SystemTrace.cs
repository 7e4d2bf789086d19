/*
 * Describes a stored trace row keyed by a TraceLog row's Guid, holding a required SystemEvent
 * value and an encrypted payload.
 */
using System;

using SQLite3.Common;

using Caltavia.Common;

using Utils.Common;

namespace Caltavia.Common
{
    using static CaltaviaAppTrace;
    
    public sealed class SystemTrace
    {
        [PrimaryKey]
        [ForeignKey(typeof(TraceLog))]
        public System.Guid Id { get; set; }

        [NotNull]
        public SystemEvent? EventId { get; set; }

        public byte[] EncryptedData { get; set; }
    }
}

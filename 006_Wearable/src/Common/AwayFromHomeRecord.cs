using System;
using SQLite3.Common;
using Index = SQLite3.Common.Index;

namespace Wearable.Common
{
    /// <summary>
    ///     An away-from-home record kept in the offline cache for the panelist it was fetched for
    /// </summary>
    public sealed class AwayFromHomeRecord
    {
        /// <summary>
        ///     Server ID of the record
        /// </summary>
        [PrimaryKey]
        public long HistoryId { get; set; }

        /// <summary>
        ///     Panelist the records were fetched for
        /// </summary>
        [NotNull]
        [Index]
        public string OwnerPanelistId { get; set; }

        /// <summary>
        ///     Panelist away from home
        /// </summary>
        [NotNull]
        public string PanelistId { get; set; }

        public int Version { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }
    }
}

using System;
using SQLite3.Common;
using Index = SQLite3.Common.Index;

namespace Wearable.Common
{
    /// <summary>
    ///     Caltavia Resolve Meter section
    /// </summary>
    public sealed class FindMeterResult
    {
        /// <summary>
        ///     Max meter status length
        /// </summary>
        private const int MaxStatusLength = 50;

        /// <summary>
        ///     Meter event primary key
        /// </summary>
        [PrimaryKey]
        public DateTime StartTime { get; set; }

        /// <summary>
        ///     Panelist ID of app user that this meter is associated with
        /// </summary>
        [Index]
        [ForeignKey(typeof(AppUser), ForeignKey.ActionType.Cascade,
            ForeignKey.ActionType.Cascade, nameof(AppUser.PanelistId))]
        public string AppUserId { get; set; }

        /// <summary>
        ///     Panelist ID from SubjectMeterAssignmentStatus element
        /// </summary>
        [NotNull]
        public string SubjectPanelistId { get; set; }

        /// <summary>
        ///     Meter triggering event end time
        /// </summary>
        [NotNull]
        public DateTime EndTime { get; set; }

        /// <summary>
        ///     Meter status i.e. success, error
        /// </summary>
        [NotNull]
        [MaxLength(MaxStatusLength)]
        public string Status { get; set; }
    }
}

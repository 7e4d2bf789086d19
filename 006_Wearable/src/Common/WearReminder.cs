using System;
using SQLite3.Common;
using Index = SQLite3.Common.Index;

namespace Wearable.Common
{
    /// <summary>
    ///     Wear personal reminder
    /// </summary>
    public sealed class WearReminder
    {
        /// <summary>
        ///     Minutes per day
        /// </summary>
        private const int MinutesPerDay = 1440;

        /// <summary>
        ///     Day offset backing field
        /// </summary>
        private int dayOffsetMins;

        /// <summary>
        ///     Primary key of reminder in DB
        /// </summary>
        [PrimaryKey]
        [AutoIncrement]
        public int Id { get; set; }

        /// <summary>
        ///     Panelist ID of app user that this reminder is associated with
        /// </summary>
        [ForeignKey(typeof(AppUser), ForeignKey.ActionType.Cascade,
            ForeignKey.ActionType.Cascade, nameof(AppUser.PanelistId))]
        [Index]
        public string AppUserId { get; set; }

        /// <summary>
        ///     Name/description of reminder
        /// </summary>
        [NotNull]
        public string Name { get; set; }

        /// <summary>
        ///     Time offset in minutes from day start
        /// </summary>
        [NotNull]
        public int DayOffsetMins
        {
            get => dayOffsetMins;

            set
            {
                // Valid range is 0 through 1439 inclusive, so 1440 (midnight of the next day) is
                // rejected rather than wrapped.
                if (value < 0 || value >= MinutesPerDay)
                {
                    throw new ArgumentOutOfRangeException();
                }

                dayOffsetMins = value;
            }
        }

        /// <summary>
        ///     Time offset (from start of day) this reminder should fire at
        /// </summary>
        [IgnoreColumn]
        public TimeSpan DayOffset
        {
            get => TimeSpan.FromMinutes(DayOffsetMins);
            // Convert.ToInt32 rounds to the nearest whole minute, with halves going to the even
            // value: 90.5 minutes becomes 90 and 91.5 becomes 92. A span of 23:59:40 rounds to
            // 1440 and throws.
            set => DayOffsetMins = Convert.ToInt32(value.TotalMinutes);
        }

        /// <summary>
        ///     Mask of days (of week) this reminder should be enabled
        /// </summary>
        [NotNull]
        public int DaysEnabledMask { get; set; }
    }
}

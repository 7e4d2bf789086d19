/*
 * Holds the dashboard's weekly point list and the current weekday, and a null CurrentDay marks the
 * week as finished.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Wearable.Common {
    /// <summary>
    /// Dashboard points widget response model.
    /// </summary>
    [DataContract]
    public sealed class DashboardPointsWeeklyDataObject {
        [DataMember(Name = "WeeklyPoints")]
        public List<int> WeeklyPoints { get; set; }

        [DataMember(Name = "CurrentDay")]
        public DayOfWeek? CurrentDay { get; set; }
        /// <summary>
        /// Not serialized, and derived only from CurrentDay.
        /// </summary>
        [IgnoreDataMember]
        public bool IsWeekFinished => !CurrentDay.HasValue;
    }
}

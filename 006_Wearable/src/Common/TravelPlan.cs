using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Wearable.Common
{
    /// <summary>
    ///     A trip: the household members away from home between two dates. It travels between
    ///     screens as JSON.
    /// </summary>
    public sealed class TravelPlan
    {
        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public List<TravelPlanMemberInfo> Members { get; set; }
    }

    /// <summary>
    ///     A member of a trip and, once the server keeps the member's record, its ID and version
    /// </summary>
    public sealed class TravelPlanMemberInfo
    {
        public string PanelistId { get; set; }

        public long? HistoryId { get; set; }

        public int? Version { get; set; }
    }

    /// <summary>
    ///     A read-only copy of a trip. A null member list stays null.
    /// </summary>
    public sealed class ReadOnlyTravelPlan
    {
        public ReadOnlyTravelPlan(DateTime startDate, DateTime endDate,
            IEnumerable<(string id, long? hid, int? ver)> members)
        {
            StartDate = startDate;
            EndDate = endDate;
            Members = members?.Select(m => new ReadOnlyTravelPlanMemberInfo(m.id, m.hid, m.ver)).ToList().AsReadOnly();
        }

        public ReadOnlyTravelPlan(TravelPlan travelPlan)
            : this(travelPlan.StartDate, travelPlan.EndDate,
                travelPlan.Members?.Select(m => (m.PanelistId, m.HistoryId, m.Version)))
        {
        }

        public TravelPlan ToTravelPlan() => new TravelPlan
        {
            StartDate = StartDate,
            EndDate = EndDate,
            Members = Members?.Select(m => m.ToTravelPlanMemberInfo()).ToList()
        };

        public DateTime StartDate { get; }

        public DateTime EndDate { get; }

        public ReadOnlyCollection<ReadOnlyTravelPlanMemberInfo> Members { get; }
    }

    /// <summary>
    ///     A read-only copy of a trip member
    /// </summary>
    public sealed class ReadOnlyTravelPlanMemberInfo
    {
        public ReadOnlyTravelPlanMemberInfo(string panelistId, long? historyId, int? version)
        {
            PanelistId = panelistId;
            HistoryId = historyId;
            Version = version;
        }

        public TravelPlanMemberInfo ToTravelPlanMemberInfo() => new TravelPlanMemberInfo
        {
            PanelistId = PanelistId,
            HistoryId = HistoryId,
            Version = Version
        };

        public string PanelistId { get; }

        public long? HistoryId { get; }

        public int? Version { get; }
    }
}

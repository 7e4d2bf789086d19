/*
 * Describes a serializable draft travel plan with start and end dates and member identifiers, plus
 * a copy constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Wearable.Common
{
    [DataContract]
    public sealed class DraftTravelPlan
    {
        [DataMember(Name = "startDate")]
        public DateTime StartDate { get; set; }

        [DataMember(Name = "endDate")]
        public DateTime EndDate { get; set; }

        [DataMember(Name = "members")]
        public List<string> Members { get; set; }

        public DraftTravelPlan()
        {
        }

        public DraftTravelPlan(DraftTravelPlan travelPlan)
        {
            StartDate = travelPlan.StartDate;
            EndDate = travelPlan.EndDate;
            // The member list is copied into a new list, so editing either draft's list leaves the
            // other unchanged; null stays null.
            Members = travelPlan.Members?.ToList();
        }
    }
}

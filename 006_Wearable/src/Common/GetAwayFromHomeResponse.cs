using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Wearable.Common
{
    [DataContract]
    public sealed class GetAwayFromHomeResponse : PanelHttpResponse<GetAwayFromHomeResponseData>
    {
    }

    [DataContract]
    public sealed class GetAwayFromHomeResponseData
    {
        /// <summary>
        ///     One record per panelist and trip
        /// </summary>
        [DataMember(Name = "payloads")]
        public List<GetAwayFromHomeRecord> Payloads { get; set; }
    }

    /// <summary>
    ///     One panelist's part of a travel plan, as the server keeps it
    /// </summary>
    [DataContract]
    public sealed class GetAwayFromHomeRecord
    {
        [DataMember(Name = "panelistId")]
        public string PanelistId { get; set; }

        /// <summary>
        ///     ID of the record; edits and deletes name it together with Version
        /// </summary>
        [DataMember(Name = "id")]
        public long HistoryId { get; set; }

        [DataMember(Name = "version")]
        public int Version { get; set; }

        /// <summary>
        ///     First day away, "MM/dd/yy"
        /// </summary>
        [DataMember(Name = "startDate")]
        public string StartDate { get; set; }

        /// <summary>
        ///     Last day away, "MM/dd/yy"
        /// </summary>
        [DataMember(Name = "endDate")]
        public string EndDate { get; set; }

        [IgnoreDataMember]
        public DateTime ParsedStartDate => Utils.ParseApiDateTime(StartDate);

        [IgnoreDataMember]
        public DateTime ParsedEndDate => Utils.ParseApiDateTime(EndDate);
    }

    /// <summary>
    ///     A read-only copy of an away-from-home record with its dates parsed
    /// </summary>
    public sealed class ReadOnlyAwayFromHomeRecord
    {
        public ReadOnlyAwayFromHomeRecord(GetAwayFromHomeRecord record)
        {
            PanelistId = record.PanelistId;
            HistoryId = record.HistoryId;
            Version = record.Version;
            StartDate = record.ParsedStartDate;
            EndDate = record.ParsedEndDate;
        }

        public string PanelistId { get; }
        public long HistoryId { get; }
        public int Version { get; }
        public DateTime StartDate { get; }
        public DateTime EndDate { get; }
    }
}

/*
 * Builds the body for sending away-from-home changes. A top-level list holds change requests, and
 * each one carries a fixed action string ("add", "delete" or "edit") plus a list of per-panelist
 * data items whose type the generic base ties to that action. Delete and edit items share a base
 * that points at an existing entry by HistoryId and also sends a Version; edit items add
 * replacement dates. Dates are held as wire strings with DateTime accessors over them, and the
 * reply lists a status code for each HistoryId.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using Utils;


namespace Wearable.Common
{
    #region Send away from home
    /// <summary>
    /// The list is typed by the non-generic base, so a single request can mix add, delete and edit
    /// entries.
    /// </summary>
    [DataContract]
    public sealed class SendAwayFromHomeRequest
    {
        #region Data contract / request parameters
        [DataMember(Name = "afhReq")]
        public List<ChangeAwayFromHomeRequest> ChangeRequests { get; set; }
        #endregion
    }
    [DataContract]
    public abstract class ChangeAwayFromHomeRequest
    {
        /// <summary>
        /// Each sealed subclass returns a fixed literal, so the action on the wire depends only on
        /// the request type and callers cannot set it.
        /// </summary>
        [DataMember(Name = "action")]
        public abstract string Action { get; }
    }
    /// <summary>
    /// Constraining T pairs each action with its own item shape: add with
    /// NewAwayFromHomeRequestData, delete with RemoveAwayFromHomeRequestData and edit with
    /// UpdateAwayFromHomeRequestData.
    /// </summary>
    [DataContract]
    public abstract class ChangeAwayFromHomeRequest<T> : ChangeAwayFromHomeRequest
        where T : ChangeAwayFromHomeRequestData
    {
        #region Data contract / request parameters
        [DataMember(Name = "afh")]
        public List<T> ChangeInfo { get; set; }
        #endregion
    }
    [DataContract]
    public abstract class ChangeAwayFromHomeRequestData
    {
        #region Data contract / request parameters
        [DataMember(Name = "panelistId")]
        public string PanelistId { get; set; }
        #endregion
    }
    [DataContract]
    public sealed class NewAwayFromHomeRequest : ChangeAwayFromHomeRequest<NewAwayFromHomeRequestData>
    {
        public override string Action => "add";
    }
    [DataContract]
    public sealed class NewAwayFromHomeRequestData : ChangeAwayFromHomeRequestData
    {
        #region Data contract / request parameters
        [DataMember(Name = "startDate")]
        public string StartDateStr { get; set; }
        [DataMember(Name = "endDate")]
        public string EndDateStr { get; set; }
        [IgnoreDataMember]
        public DateTime StartDate
        {
            // Reading goes through Utils.ParseApiDateTime, while assigning writes a two-digit
            // month, day and year in invariant culture, so any time of day in the assigned value
            // is not sent; the other date accessors in this file follow the same pattern.
            get => Utils.ParseApiDateTime(StartDateStr);
            set => StartDateStr = value.ToString("MM/dd/yy", CultureInfo.InvariantCulture);
        }
        [IgnoreDataMember]
        public DateTime EndDate
        {
            get => Utils.ParseApiDateTime(EndDateStr);
            set => EndDateStr = value.ToString("MM/dd/yy", CultureInfo.InvariantCulture);
        }
        #endregion
    }
    [DataContract]
    public sealed class RemoveAwayFromHomeRequest : ChangeAwayFromHomeRequest<RemoveAwayFromHomeRequestData>
    {
        public override string Action => "delete";
    }
    /// <summary>
    /// Shared by delete and edit items, which point at an existing entry by HistoryId and send a
    /// Version alongside it.
    /// </summary>
    [DataContract]
    public abstract class ModifyAwayFromHomeRequestData : ChangeAwayFromHomeRequestData
    {
        #region Data contract / request parameters
        [DataMember(Name = "id")]
        public long HistoryId { get; set; }
        [DataMember(Name = "version")]
        public string VersionStr { get => Version.ToString(CultureInfo.InvariantCulture);
                                   // The wire value is a string parsed as an invariant integer, so
                                   // "7" sets Version to 7, while null, "" or "7.5" leave Version
                                   // at 0.
                                   set => Version = int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out var iVal) ? iVal : default;
        }
        [IgnoreDataMember]
        public int Version { get; set; }
        [DataMember(Name = "currentStartDate")]
        public string StartDateStr { get; set; }
        [IgnoreDataMember]
        public DateTime StartDate
        {
            get => Utils.ParseApiDateTime(StartDateStr);
            set => StartDateStr = value.ToString("MM/dd/yy", CultureInfo.InvariantCulture);
        }
        #endregion
        #region Serialization properties
        /// <summary>
        /// Under the ShouldSerialize naming convention, a serializer that honors it leaves
        /// currentStartDate out when the string is null, empty or whitespace.
        /// </summary>
        public bool ShouldSerializeStartDateStr() => !string.IsNullOrWhiteSpace(StartDateStr);
        #endregion
    }
    [DataContract]
    public sealed class RemoveAwayFromHomeRequestData : ModifyAwayFromHomeRequestData
    {
        
    }
    [DataContract]
    public sealed class UpdateAwayFromHomeRequest : ChangeAwayFromHomeRequest<UpdateAwayFromHomeRequestData>
    {
        public override string Action => "edit";
    }
    [DataContract]
    public sealed class UpdateAwayFromHomeRequestData : ModifyAwayFromHomeRequestData
    {
        #region Data contract / request parameters
        /// <summary>
        /// Edit items send both the current start date inherited from the base and the replacement
        /// dates; NewReturnDateStr goes out under the newEndDate name.
        /// </summary>
        [DataMember(Name = "newStartDate")]
        public string NewStartDateStr { get; set; }
        [IgnoreDataMember]
        public DateTime NewStartDate
        {
            get => Utils.ParseApiDateTime(NewStartDateStr);
            set => NewStartDateStr = value.ToString("MM/dd/yy", CultureInfo.InvariantCulture);
        }
        [DataMember(Name = "newEndDate")]
        public string NewReturnDateStr { get; set; }
        [IgnoreDataMember]
        public DateTime NewReturnDate
        {
            get => Utils.ParseApiDateTime(NewReturnDateStr);
            set => NewReturnDateStr = value.ToString("MM/dd/yy", CultureInfo.InvariantCulture);
        }
        #endregion

    }
    [DataContract]
    public sealed class SendAwayFromHomeResponse : PanelHttpResponse<SendAwayFromHomeResponseData>
    {
        
    }
    [DataContract]
    public sealed class SendAwayFromHomeResponseData
    {
        #region Data contract / response parameters
        [DataMember(Name = "response")]
        public List<SendAwayFromHomeResponseDetails> Details { get; set; }
        #endregion
    }
    [DataContract]
    public sealed class SendAwayFromHomeResponseDetails
    {
        #region Constants
        /// <summary>
        /// Compared with StatusCode. Each details entry carries its own code keyed by HistoryId, so
        /// a single batch can report different outcomes per entry.
        /// </summary>
        public const int ErrorVersionMismatch = 202;
        #endregion
        #region Data contract / response parameters
        [DataMember(Name = "id")]
        public long HistoryId { get; set; }
        [DataMember(Name = "responseCode")]
        public int StatusCode { get; set; }
        #endregion
    }
    #endregion

}

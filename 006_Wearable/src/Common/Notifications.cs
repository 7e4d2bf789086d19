/*
 * Contracts for the notification services: fetching a pack of notifications by id, marking one as
 * read, deleting one, reading the unread count, and building a notifications URL request. Numeric
 * ids and timestamps are held as typed properties and turned into invariant strings for the wire.
 * Timestamps are written in UTC as year, month and day followed by 24-hour time. Responses with no
 * payload use object as their data type.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using Utils;


namespace Wearable.Common
{
    #region Get notifications pack
    [DataContract]
    public sealed class GetNotificationsPackRequest
    {
        #region Private data members
        /// <summary>
        /// Backing list returned by NotificationIds. NotificationIdsStr has a private setter, so
        /// the two lists are only kept in step through the NotificationIds setter.
        /// </summary>
        List<long> notificationIds;
        #endregion
        #region Data contract / service parameters
        [DataMember(Name = "notifications")]
        public List<string> NotificationIdsStr { get; private set; }
        #endregion
        #region Accessors
        [IgnoreDataMember]
        public List<long> NotificationIds
        {
            get => notificationIds;
            // Stores the list and builds a separate string list in one step; assigning null clears
            // both, and [5, 12] becomes ["5", "12"]. The strings are built only at assignment, so
            // later changes to the assigned list are not reflected in them.
            set => NotificationIdsStr = (notificationIds = value)?.Select(id => id.ToString(CultureInfo.InvariantCulture)).ToList();
        }
        #endregion
    }
    [DataContract]
    public sealed class GetNotificationsPackResponse : PanelHttpResponse<List<GetNotificationsPackResponseItem>>
    {
        
    }
    [DataContract]
    public sealed class GetNotificationsPackResponseItem
    {
        #region Data contract / service parameters
        [DataMember(Name = "panelistId")]
        public string PanelistId { get; set; }
        [DataMember(Name = "sentTimestamp")]
        public string ReceivedAtStr { get; set; }
        [IgnoreDataMember]
        public DateTime ReceivedAt
        {
            get => Utils.ParseApiDateTime(ReceivedAtStr);
            // ToUniversalTime shifts Local and Unspecified values to UTC and leaves Utc values as
            // they are, so the timestamp sent is UTC whatever the device zone. The format carries
            // no zone marker.
            set => ReceivedAtStr = value.ToUniversalTime().ToString("yyyyMMdd HH:mm:ss", CultureInfo.InvariantCulture);
        }
        [DataMember(Name = "localizedMessages")]
        public List<GetNotificationsPackResponseItemLocale> Localizations { get; set; }
        [DataMember(Name = "groupId")]
        public long MessageId { get; set; }
        [DataMember(Name = "readTimestamp")]
        public string ReadAtStr { get; set; }
        [IgnoreDataMember]
        public DateTime? ReadAt
        {
            // A null or empty ReadAtStr yields null, and assigning null writes a null string.
            get => !string.IsNullOrEmpty(ReadAtStr) ? Utils.ParseApiDateTime(ReadAtStr) : new DateTime?();
            set => ReadAtStr = value?.ToUniversalTime().ToString("yyyyMMdd HH:mm:ss", CultureInfo.InvariantCulture);
        }
        #endregion
    }
    [DataContract]
    public sealed class GetNotificationsPackResponseItemLocale
    {
        #region Data contract / service parameters
        [DataMember(Name = "message")]
        public string Message { get; set; }
        [DataMember(Name = "title")]
        public string Title { get; set; }
        [DataMember(Name = "localizationCode")]
        public string Locale { get; set; }
        #endregion
        
    }
    #endregion



    #region Mark notification as read
    [DataContract]
    public sealed class MarkNotificationAsReadRequest
    {
        #region Data contract / service parameters
        /// <summary>
        /// Sent as a string under the same groupId name that GetNotificationsPackResponseItem uses
        /// for MessageId.
        /// </summary>
        [DataMember(Name = "groupId")]
        public string NotificationIdStr => NotificationId.ToString(CultureInfo.InvariantCulture);
        [IgnoreDataMember]
        public long NotificationId { get; set; }
        [DataMember(Name = "readDate")]
        public string ReadAtStr { get; set; }
        [IgnoreDataMember]
        public DateTime ReadAt
        {
            get => Utils.ParseApiDateTime(ReadAtStr);
            set => ReadAtStr = value.ToUniversalTime().ToString("yyyyMMdd HH:mm:ss", CultureInfo.InvariantCulture);
        }
        #endregion

    }
    [DataContract]
    public sealed class MarkNotificationAsReadResponse : PanelHttpResponse<object>
    {
        
    }
    [DataContract]
    public sealed class DeleteNotificationResponse : PanelHttpResponse<object>
    {
        
    }
    #endregion



    #region Get Unread Notifications Count
    [DataContract]
    public sealed class GetUnreadNotificationsCountResponse : PanelHttpResponse<GetUnreadNotificationsCountResponseData>
    {
        
    }
    [DataContract]
    public sealed class GetUnreadNotificationsCountResponseData
    {
        #region Data contract / service parameters
        [DataMember(Name = "count")]
        public int UnreadCount { get; set; }
        #endregion
    }
    #endregion



    #region Get Notifications Url


    [DataContract]
    public sealed class GetNotificationsUrlRequest
    {
        /// <summary>
        /// Action value for asking for a count.
        /// </summary>
        public const string ActionCount = "count";
        #region Data contract / service parameters
        [DataMember(Name = "read")]
        public bool? IsRead { get; set; }
        [DataMember(Name = "action")]
        public string Action { get; set; }
        [DataMember(Name = "panelist_id")]
        public string PanelistId { get; set; }
        #endregion
        #region Serialization properties
        /// <summary>
        /// Under the ShouldSerialize convention, each optional field is left out when unset, so a
        /// request can carry any subset of the read flag, the action and the panelist id.
        /// </summary>
        public bool ShouldSerializeIsRead() => IsRead.HasValue;
        public bool ShouldSerializeAction() => !string.IsNullOrEmpty(Action);
        public bool ShouldSerializePanelistId() => !string.IsNullOrEmpty(PanelistId);
        #endregion
    }



    #endregion

}

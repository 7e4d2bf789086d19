using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace Wearable.Common
{
    /// <summary>
    ///     Discovery control report class
    /// </summary>
    public class Dcr
    {
        /// <summary>
        ///     Value of vcid query parameter; MUST BE THE SAME AS IN XML
        /// </summary>
        public const string Vcid = "<DCR_VCID>";

        /// <summary>
        ///     Value of type query parameter; MUST BE THE SAME AS IN XML
        /// </summary>
        public const string Type = "static";

        /// <summary>
        ///     Value of sfcode query parameter; MUST BE THE SAME AS IN XML
        /// </summary>
        public const string Sfcode = "dcr";

        /// <summary>
        ///     Parameter that holds application ID
        /// </summary>
        public const string AppIdTag = "appid";

        /// <summary>
        ///     Parameter that holds ETG ID
        /// </summary>
        public const string VcidTag = "vcid";

        /// <summary>
        ///     Parameter that holds asset ID
        /// </summary>
        public const string AssetIdTag = "assetid";

        /// <summary>
        ///     Parameter that holds application version
        /// </summary>
        public const string AppVersionTag = "appversion";

        /// <summary>
        ///     Parameter that holds debug mode
        /// </summary>
        public const string DebugTag = "nol_devDebug";

        /// <summary>
        ///     Parameter that holds sfcode
        /// </summary>
        public const string SfcodeTag = "sfcode";

        /// <summary>
        ///     Parameter that holds type
        /// </summary>
        public const string TypeTag = "type";

        /// <summary>
        ///     Parameter that holds section
        /// </summary>
        public const string SectionTag = "section";

        /// <summary>
        ///     Parameter that holds segA
        /// </summary>
        public const string SegATag = "segA";

        /// <summary>
        ///     Parameter that holds segB
        /// </summary>
        public const string SegBTag = "segB";

        /// <summary>
        ///     Parameter that holds segC
        /// </summary>
        public const string SegCTag = "segC";

        /// <summary>
        ///     N/A; for parameter values when debug mode is on
        /// </summary>
        public const string NA = "N/A";

        /// <summary>
        ///     Parameter that holds nwpanelist
        /// </summary>
        public const string NwPanelistTag = "nwpanelist";

        /// <summary>
        ///     Min validation value for asset id
        /// </summary>
        public const int AssetIdMinValue = 0;

        /// <summary>
        ///     Max validation value for asset id
        /// </summary>
        public const int AssetIdMaxValue = 1098;

        /// <summary>
        ///     Client id used for reminder pings
        /// </summary>
        public const string PingCid = "<DCR_CLIENT_ID>";

        /// <summary>
        ///     DCR event type mapping
        /// </summary>
        public static readonly ReadOnlyDictionary<string, System.Type> ReminderEventTypeMapping =
            new ReadOnlyDictionary<string, System.Type>(
                new Dictionary<string, System.Type>
                {
                    [DcrReminderPingRequest.EventIdCreated] = typeof(DcrReminderAddedData),
                    [DcrReminderPingRequest.EventIdUpdated] = typeof(DcrReminderUpdatedData),
                    [DcrReminderPingRequest.EventIdDeleted] = typeof(DcrReminderDeletedData),
                    [DcrReminderPingRequest.EventIdEnabled] = typeof(DcrRemindersOnOffData),
                    [DcrReminderPingRequest.EventIdDisabled] = typeof(DcrRemindersOnOffData)
                });
    }

    /// <summary>
    ///     Reminder DCR
    /// </summary>
    [DataContract]
    public sealed class DcrReminderPingRequest
    {
        /// <summary>
        ///     Reminder created event id
        /// </summary>
        public const string EventIdCreated = "reminder-created";

        /// <summary>
        ///     Reminder modified event id
        /// </summary>
        public const string EventIdUpdated = "reminder-updated";

        /// <summary>
        ///     Reminder deleted event id
        /// </summary>
        public const string EventIdDeleted = "reminder-deleted";

        /// <summary>
        ///     Reminders enabled event id
        /// </summary>
        public const string EventIdEnabled = "reminders-enabled";

        /// <summary>
        ///     Reminders disabled event id
        /// </summary>
        public const string EventIdDisabled = "reminders-disabled";

        /// <summary>
        ///     Value of unique random or non-sequential identifier assigned by audience engagement media partner
        /// </summary>
        [DataMember(Name = "ci")]
        public string Cid => Dcr.PingCid;

        /// <summary>
        ///     Event id
        /// </summary>
        [DataMember(Name = "cg")]
        public string EventId { get; set; }

        /// <summary>
        ///     Opaque event parameters
        /// </summary>
        [DataMember(Name = "si")]
        public string EventParam { get; set; }

        /// <summary>
        ///     Opt-Out Option; see ui: User initiated opt-out request; 0 expected for this app
        /// </summary>
        [DataMember(Name = "uoo")]
        public int OptOutOption => 0;

        /// <summary>
        ///     Nonce; the app sends the current time in ticks
        /// </summary>
        [DataMember(Name = "r")]
        public long Randomizer { get; set; }
    }

    /// <summary>
    ///     Abstract reminder DCR data for payload
    /// </summary>
    [DataContract]
    public abstract class DcrReminderAbstractData
    {
        /// <summary>
        ///     Device id
        /// </summary>
        [DataMember(Name = "deviceId")]
        public string DeviceId { get; set; }

        /// <summary>
        ///     Encrypted panelist ID using app id
        /// </summary>
        [DataMember(Name = "panelistId")]
        public string PanelistIdHash { get; set; }
    }

    /// <summary>
    ///     Abstract reminder changed
    /// </summary>
    [DataContract]
    public abstract class DcrReminderChangedData : DcrReminderAbstractData
    {
        /// <summary>
        ///     Reminder id
        /// </summary>
        [DataMember(Name = "reminderId")]
        public int ReminderId { get; set; }
    }

    /// <summary>
    ///     Reminder deleted DCR payload
    /// </summary>
    [DataContract]
    public sealed class DcrReminderDeletedData : DcrReminderChangedData
    {
    }

    /// <summary>
    ///     Abstract data for modified events
    /// </summary>
    [DataContract]
    public abstract class DcrReminderModifiedData : DcrReminderChangedData
    {
        /// <summary>
        ///     Reminder time of day offset in minutes
        /// </summary>
        [DataMember(Name = "timeOfDay")]
        public int TimeOfDay { get; set; }

        /// <summary>
        ///     Days of week enabled mask
        /// </summary>
        [DataMember(Name = "daysOfWeek")]
        public int DaysOfWeek { get; set; }
    }

    /// <summary>
    ///     Reminder added DCR payload
    /// </summary>
    [DataContract]
    public sealed class DcrReminderAddedData : DcrReminderModifiedData
    {
    }

    /// <summary>
    ///     Reminder updated DCR payload
    /// </summary>
    [DataContract]
    public sealed class DcrReminderUpdatedData : DcrReminderModifiedData
    {
    }

    /// <summary>
    ///     Reminder on/off DCR payload
    /// </summary>
    [DataContract]
    public sealed class DcrRemindersOnOffData : DcrReminderAbstractData
    {
    }
}

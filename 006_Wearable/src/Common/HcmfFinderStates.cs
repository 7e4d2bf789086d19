/*
 * Defines the finder's not-found end state, which records the finish time when entered, and the
 * data contract for reporting a find-meter result. The request sends its DateTime and enum values
 * only as fixed-format strings, so the serialized form is plain text, not the serializer's native
 * form.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using Utils.Common;

namespace Wearable.Common
{
    public sealed class HcmfUxStateNotFound : HcmfUxState
    {
        public HcmfUxStateNotFound(HcmfUxMachine machine) : base(machine)
        {
        }


        protected override int UxState => 6;

        public override void OnActivated()
        {
            base.OnActivated();
            // Entering this state sets the finder run's end time on the host machine to the
            // current UTC time.
            HostMachine.FinderEndTime = DateTimeProvider.UtcNow;
        }
    }


    [DataContract]
    public sealed class SendFindMeterResultRequest
    {
        private const string SourceCompanionApp = "APP";
        [DataMember(Name = "panelistId")]
        public string PanelistId { get; set; }

        [IgnoreDataMember]
        public DateTime StartTime { get; set; }
        [DataMember(Name = "initatedTime")]
        public string StartTimeStr => StartTime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);

        [IgnoreDataMember]
        public DateTime EndTime { get; set; }
        [DataMember(Name = "endTime")]
        public string EndTimeStr => EndTime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);

        [IgnoreDataMember]
        public SendFindMeterStatus Status { get; set; }
        [DataMember(Name = "status")]
        public string StatusStr
        {
            get => Status.GetStringAttributeValue();
            // The reverse lookup scans every enum value for a matching string attribute, and an
            // unknown string makes First throw InvalidOperationException.
            set => Status = Enum.GetValues(typeof(SendFindMeterStatus)).Cast<SendFindMeterStatus>().First(st => string.Equals(value, st.GetStringAttributeValue()));
        }
        [DataMember(Name = "insertUser")]
        public string Source => SourceCompanionApp;

    }

    [DataContract]
    public sealed class SendFindMeterResultResponse : PanelHttpResponse
    {
        public const int ErrorCodeInvalidDateTime = 210;
        public const int ErrorCodeInvalidPanelistId = 136;
        public const int ErrorCodeWrongPanelistId = 209;
    }
}

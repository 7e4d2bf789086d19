/*
 * Describes an event report carrying app, OS and device details plus a list of timed HTTP calls,
 * mapped to hyphenated wire names through data-contract attributes. Each ShouldSerialize method
 * reports whether its property holds content, so empty optional fields can be left out of the
 * output. EchoCallApiData keeps the raw StartTime and EndTime out of the contract and instead
 * exposes computed UTC strings and a millisecond duration derived from them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Caltavia.Common {
    [DataContract]
    public class EchoCallRequest {
        [DataMember(Name = "event")]
        public string Event { get; set; }
        [DataMember(Name = "app-message")]
        public string AppMessage { get; set; }
        [DataMember(Name = "application")]
        public string Application { get; set; }
        [DataMember(Name = "app-version")]
        public string AppVersion { get; set; }
        [DataMember(Name = "os-type")]
        public string OperatingSystem { get; set; }
        [DataMember(Name = "os-version")]
        public string OperatingSystemVer { get; set; }
        [DataMember(Name = "device-model")]
        public string DeviceModel { get; set; }
        [DataMember(Name = "api-calls")]
        public List<EchoCallApiData> ApiCalls { get; set; }
        [DataMember(Name = "source")]
        public string UserId { get; set; }

        /// <summary>
        /// False both when ApiCalls is null (the lifted comparison yields false) and when the list
        /// is empty.
        /// </summary>
        public bool ShouldSerializeApiCalls() => ApiCalls?.Count > 0;
        public bool ShouldSerializeApplication() => !String.IsNullOrWhiteSpace(Application);
        public bool ShouldSerializeOperatingSystem() => !String.IsNullOrWhiteSpace(OperatingSystem);
        /// <summary>
        /// The version is emitted only alongside an OS type, so a version never appears without the
        /// OS it belongs to.
        /// </summary>
        public bool ShouldSerializeOperatingSystemVer() => !String.IsNullOrWhiteSpace(OperatingSystem) && !String.IsNullOrWhiteSpace(OperatingSystemVer);
        public bool ShouldSerializeDeviceModel() => !String.IsNullOrWhiteSpace(DeviceModel);
        public bool ShouldSerializeAppVersion() => !String.IsNullOrWhiteSpace(AppVersion);
        public bool ShouldSerializeUserId() => !String.IsNullOrWhiteSpace(UserId);
    }

    [DataContract]
    public sealed class EchoCallApiData {
        const String EchoDateTimeFormat = "yyyy-MM-dd HH:mm:ss";

        [DataMember(Name = "http-url")]
        public string HttpURL { get; set; }

        [DataMember(Name = "http-code")]
        public int? HttpCode { get; set; }

        [DataMember(Name = "http-message")]
        public string HttpMessage { get; set; }

        [DataMember(Name = "http-start")]
        public string HttpStartTime => StartTime.ToUniversalTime().ToString(EchoDateTimeFormat);

        [IgnoreDataMember]
        public DateTime StartTime { get; set; }

        [DataMember(Name = "http-end")]
        public string HttpEndTime => EndTime.ToUniversalTime().ToString(EchoDateTimeFormat);

        [IgnoreDataMember]
        public DateTime EndTime { get; set; }

        [DataMember(Name = "elapse-time")]
        public long HttpElapseTime => Convert.ToInt64(ElapseTime.TotalMilliseconds);

        [IgnoreDataMember]
        public TimeSpan ElapseTime => EndTime.Subtract(StartTime);

        public bool ShouldSerializeHttpURL() => !String.IsNullOrEmpty(HttpURL);
        public bool ShouldSerializeHttpCode() => HttpCode.HasValue;
        public bool ShouldSerializeHttpMessage() => !String.IsNullOrEmpty(HttpMessage);
    }
}

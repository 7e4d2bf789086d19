/*
 * Request body that names a setting and the device it applies to.
 */
using System.Runtime.Serialization;

namespace Wearable.Common
{
    [DataContract]
    public sealed class SettingRequest
    {
        /// <summary>
        /// Setting names for SettingName, which is serialized under "key".
        /// </summary>
        public const string SettingLocationPermissionName = "locationPermission";
        public const string SettingNotificationsPermissionName = "notificationsPermission";

        [DataMember(Name = "key")]
        public string SettingName { get; set; }

        [DataMember(Name = "deviceId")]
        public string DeviceId { get; set; }
    }
}

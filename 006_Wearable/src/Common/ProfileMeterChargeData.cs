/*
 * Wraps a meter charge history list and provides a deep Clone.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Wearable.Common
{
    [DataContract]
    public sealed class ProfileMeterChargeData
    {
        [DataMember(Name = "meterChargeHistory")]
        public List<ProfileMeterChargePoint> History { get; set; }

        /// <summary>
        /// Each point is cloned, and a null History stays null.
        /// </summary>
        public ProfileMeterChargeData Clone() => new ProfileMeterChargeData
        {
            History = History?.Select(chp => chp.Clone()).ToList()
        };
    }
}

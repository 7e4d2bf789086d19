/*
 * Immutable wrapper over a meter charge history, with each point held as a read-only snapshot.
 */
using System.Collections.ObjectModel;
using System.Linq;

namespace Wearable.Common
{
    public sealed class ReadOnlyProfileMeterChargeData
    {
        public ReadOnlyProfileMeterChargeData(ProfileMeterChargeData data)
        {
            // A null data argument throws NullReferenceException; a null History stays null rather
            // than becoming empty.
            History = data.History?.Select(chp => new ReadOnlyProfileMeterChargePoint(chp)).ToList()?.AsReadOnly();
        }

        public ProfileMeterChargeData ToProfileMeterChargeData() => new ProfileMeterChargeData
        {
            History = History?.Select(chp => chp.ToProfileMeterChargePoint()).ToList()
        };

        public ReadOnlyCollection<ReadOnlyProfileMeterChargePoint> History { get; }
    }
}

/*
 * Panel response whose body deserializes into a HouseholdProfile.
 */
using System.Runtime.Serialization;

namespace Wearable.Common {
    [DataContract]
    public sealed class HouseholdProfileResponse : PanelHttpResponse<HouseholdProfile> { }
}

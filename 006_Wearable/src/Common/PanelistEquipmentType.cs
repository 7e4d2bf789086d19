using Utils.Common;

namespace Wearable.Common
{
    /// <summary>
    ///     Kind of meter a panelist carries, from the "equipmentType" field of the equipment type
    ///     call
    /// </summary>
    public enum PanelistEquipmentType
    {
        /// <summary>
        ///     The type could not be found out: no lookup URL, a failed call or a value not listed
        ///     here
        /// </summary>
        Unidentified,

        /// <summary>
        ///     Not asked for: no ID token, or an admin user
        /// </summary>
        None,

        [String("UNTYPED")] Untyped,

        [String("WEARABLE")] Wearable,

        [String("STANDALONE")] StandAlone,

        [String("G2")] G2
    }
}

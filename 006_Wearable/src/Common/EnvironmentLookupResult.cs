using Utils.Common;

namespace Wearable.Common
{
    /// <summary>
    ///     Backend environment a user name, panelist ID or meter serial belongs to, as named by the
    ///     "environment" field of the environment lookup
    /// </summary>
    public enum EnvironmentLookupResult
    {
        /// <summary>
        ///     Production; its lookup reply carries the PRS phone number itself
        /// </summary>
        [String("PROD")] Prod,

        /// <summary>
        ///     Test bed (household tag TESTBED); the PRS number comes from the contact endpoint
        /// </summary>
        [String("TESTBED")] Testbed,

        /// <summary>
        ///     Sub-minute data collection (household tag SUB_DC); the PRS number comes from the
        ///     contact endpoint
        /// </summary>
        [String("SUB_DC")] Subminute
    }
}

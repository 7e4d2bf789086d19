using Utils.Common;

namespace Wearable.Common
{
    /// <summary>
    ///     Outcome of a meter finder session, sent as "status" of the find-meter result and kept in
    ///     <see cref="FindMeterResult.Status" /> until sent
    /// </summary>
    public enum SendFindMeterStatus
    {
        /// <summary>
        ///     The panelist found the meter
        /// </summary>
        [String("found")] Found,

        /// <summary>
        ///     The meter was detected but not found before the search timed out
        /// </summary>
        [String("not_found")] NotFound,

        /// <summary>
        ///     The meter was never detected
        /// </summary>
        [String("not_detected")] NotDetected,

        /// <summary>
        ///     The panelist cancelled the search
        /// </summary>
        [String("cancelled")] Cancelled,

        /// <summary>
        ///     The search was interrupted, e.g. by Bluetooth being turned off
        /// </summary>
        [String("interrupted")] Interrupted
    }
}

namespace Wearable.Common
{
    /// <summary>
    ///     Idle state
    /// </summary>
    internal sealed class HcmfUxStateIdle : HcmfUxState, IHcmfMessageHandler
    {
        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="machine">Host machine</param>
        internal HcmfUxStateIdle(HcmfUxMachine machine) : base(machine)
        {
        }

        /// <summary>
        ///     UX state provider
        /// </summary>
        protected override int UxState => HcmfUxMachine.UxStateIdle;

        /// <summary>
        ///     Transitions to detecting state on start
        /// </summary>
        /// <param name="start">Message</param>
        /// <returns>True</returns>
        bool IHcmfMessageHandler.Handle(HcmfMessageStart start)
        {
            // This transition runs on the machine thread. Activating the Detecting state starts
            // its timer and stamps FinderStartTime.
            HostMachine.ActiveState = new HcmfUxStateDetecting(HostMachine);
            return true;
        }

        /// <summary>
        ///     Transitions to undetected state on abort
        /// </summary>
        /// <param name="abort">Message</param>
        /// <returns>True</returns>
        bool IHcmfMessageHandler.Handle(HcmfMessageAbort abort)
        {
            // An abort while idle skips detection entirely. The NotDetected state still records
            // FinderEndTime, even though FinderStartTime was never set in this session.
            HostMachine.ActiveState = new HcmfUxStateNotDetected(HostMachine);
            return true;
        }
    }
}

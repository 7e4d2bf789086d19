namespace Wearable.Common
{
    /// <summary>
    ///     HCMF message handler interface
    /// </summary>
    public interface IHcmfMessageHandler
    {
        /// <summary>
        ///     Handler for HCMF start message
        /// </summary>
        /// <param name="message">HCMF message</param>
        /// <returns>True if consumed; false if not consumed</returns>
        internal bool Handle(HcmfMessageStart message) => false;

        /// <summary>
        ///     Handler for HCMF detecting timeout
        /// </summary>
        /// <param name="message">HCMF message</param>
        /// <returns>True if consumed; false if not consumed</returns>
        internal bool Handle(HcmfMessageDetectingTimedOut message) => false;

        /// <summary>
        ///     Handler for HCMF Movement message
        /// </summary>
        /// <param name="message">HCMF message</param>
        /// <returns>True if consumed; false if not consumed</returns>
        internal bool Handle(HcmfMessageMovement message) => false;

        /// <summary>
        ///     Handler for HCMF Connected message
        /// </summary>
        /// <param name="message">HCMF message</param>
        /// <returns>True if consumed; false if not consumed</returns>
        internal bool Handle(HcmfMessageConnected message) => false;

        /// <summary>
        ///     Handler for HCMF Disconnected message
        /// </summary>
        /// <param name="message">HCMF message</param>
        /// <returns>True if consumed; false if not consumed</returns>
        internal bool Handle(HcmfMessageDisconnected message) => false;

        /// <summary>
        ///     Handler for HCMF timeout message
        /// </summary>
        /// <param name="message">HCMF message</param>
        /// <returns>True if consumed; false if not consumed</returns>
        internal bool Handle(HcmfMessageSearchingTimedOut message) => false;

        /// <summary>
        ///     Handler for HCMF abort message
        /// </summary>
        /// <param name="message">HCMF abort</param>
        /// <returns>True if consumed; false if not consumed</returns>
        internal bool Handle(HcmfMessageAbort message) => false;

        /// <summary>
        ///     Handler for HCMF interrupt message
        /// </summary>
        /// <param name="message">HCMF interrupt</param>
        /// <returns>True if consumed; false if not consumed</returns>
        internal bool Handle(HcmfMessageInterrupt message) => false;
    }
}

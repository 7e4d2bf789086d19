namespace Wearable.Common
{
    /// <summary>
    ///     HCMF movement message
    /// </summary>
    public sealed class HcmfMessageMovement : IHcmfMessage
    {
        /// <summary>
        ///     Movement strength/rssi
        /// </summary>
        public HcmfMovementStrength Rssi { get; }

        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="rssi">Rssi for movement event</param>
        public HcmfMessageMovement(HcmfMovementStrength rssi) => Rssi = rssi;

        /// <summary>
        ///     Send message to handler
        /// </summary>
        /// <param name="handler">Handler to send message to</param>
        /// <returns>Result from handler</returns>
        bool IHcmfMessage.Handle(IHcmfMessageHandler handler) => handler.Handle(this);
    }
}

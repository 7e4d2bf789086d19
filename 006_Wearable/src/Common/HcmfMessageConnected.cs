namespace Wearable.Common
{
    /// <summary>
    ///     HCMF message for Bluetooth connected event
    /// </summary>
    public sealed class HcmfMessageConnected : IHcmfMessage
    {
        /// <summary>
        ///     Send message to handler
        /// </summary>
        /// <param name="handler">Handler to send message to</param>
        /// <returns>Result from handler</returns>
        bool IHcmfMessage.Handle(IHcmfMessageHandler handler) => handler.Handle(this);
    }
}

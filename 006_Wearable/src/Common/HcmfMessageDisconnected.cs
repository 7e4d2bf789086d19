namespace Wearable.Common
{
    /// <summary>
    ///     HCMF message for Bluetooth disconnected event
    /// </summary>
    public sealed class HcmfMessageDisconnected : IHcmfMessage
    {
        /// <summary>
        ///     Send message to handler
        /// </summary>
        /// <param name="handler">Handler to send message to</param>
        /// <returns>Result from handler</returns>
        bool IHcmfMessage.Handle(IHcmfMessageHandler handler) => handler.Handle(this);
    }
}

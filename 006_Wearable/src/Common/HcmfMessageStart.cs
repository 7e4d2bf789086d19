namespace Wearable.Common
{
    /// <summary>
    ///     HCMF start message
    /// </summary>
    public sealed class HcmfMessageStart : IHcmfMessage
    {
        /// <summary>
        ///     Send message to handler
        /// </summary>
        /// <param name="handler">Handler to send message to</param>
        /// <returns>Result from handler</returns>
        bool IHcmfMessage.Handle(IHcmfMessageHandler handler) => handler.Handle(this);
    }
}

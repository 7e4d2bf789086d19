/*
 * Abort message; Handle dispatches to the handler overload that takes HcmfMessageAbort.
 */
namespace Wearable.Common
{
    public sealed class HcmfMessageAbort : IHcmfMessage
    {
        bool IHcmfMessage.Handle(IHcmfMessageHandler handler)
        {
            return handler.Handle(this);
        }
    }

}

/*
 * Defines the interrupted end state and the message that triggers it. The state's UX code is
 * computed once, from code 7, the interruption reason and the code shown before the interruption.
 */
using Utils.Common;

namespace Wearable.Common
{
    public sealed class HcmfUxStateInterrupted : HcmfUxState
    {
        public HcmfUxStateInterrupted(HcmfUxMachine machine, HcmfInterruptionReason reason, int prevState) : base(machine)
        {
            UxState = HcmfUxMachine.SetUxInterruptedStateWithData(7, reason, prevState);
        }

        protected override int UxState { get; }

        public override void OnActivated()
        {
            base.OnActivated();
            // Like the not-found state, entering this state sets the finder end time to the
            // current UTC time.
            HostMachine.FinderEndTime = DateTimeProvider.UtcNow;
        }
    }

    public sealed class HcmfMessageInterrupt : IHcmfMessage
    {
        public HcmfInterruptionReason Reason { get; }

        public HcmfMessageInterrupt(HcmfInterruptionReason reason)
        {
            Reason = reason;
        }

        bool IHcmfMessage.Handle(IHcmfMessageHandler handler)
        {
            return handler.Handle(this);
        }
    }
}

using System.Timers;
using Utils.Common;

namespace Wearable.Common
{
    /// <summary>
    ///     Detecting state and the sub-machine
    /// </summary>
    internal sealed partial class HcmfUxStateDetecting : HcmfUxState, IHcmfMessageHandler
    {
        /// <summary>
        ///     Detecting timeout
        /// </summary>
        private readonly Timer detectingTimer;

        /// <summary>
        ///     Currently seen rssi
        /// </summary>
        private HcmfMovementStrength rssi;

        /// <summary>
        ///     On activation, start detecting timer
        /// </summary>
        public override void OnActivated()
        {
            // The base method sets UxState first, so UxStateChanged fires before FinderStartTime
            // is stamped.
            base.OnActivated();
            HostMachine.FinderStartTime = DateTimeProvider.UtcNow;
            // If the timer does not auto-reset, one timeout message is posted. If it does,
            // repeated messages can be queued before the transition unhooks the handler.
            detectingTimer.Elapsed += OnDetectingTimerElapsed;
            detectingTimer.Start();
        }

        /// <summary>
        ///     Deinit if kicked off externally
        /// </summary>
        public override void OnDeactivated()
        {
            // Base deactivation calls Dispose, which already stops the timer and unhooks the
            // handler. The two repeated lines here are harmless.
            base.OnDeactivated();
            detectingTimer.Stop();
            detectingTimer.Elapsed -= OnDetectingTimerElapsed;
        }

        /// <summary>
        ///     Time ran out. Entering new state.
        /// </summary>
        /// <param name="_1">Sender</param>
        /// <param name="_2">Parameter</param>
        private void OnDetectingTimerElapsed(object _1, ElapsedEventArgs _2)
        {
            // This handler runs on a timer thread, so it only posts a message. The timeout is
            // handled later on the machine thread.
            SendMessage(new HcmfMessageDetectingTimedOut());
        }

        /// <summary>
        ///     Detecting timed out. No meter in range.
        /// </summary>
        /// <param name="_">Message</param>
        /// <returns>True</returns>
        bool IHcmfMessageHandler.Handle(HcmfMessageDetectingTimedOut _)
        {
            // A timeout already queued may be handled after another transition has happened. It is
            // ignored there unless that state handles it.
            HostMachine.ActiveState = new HcmfUxStateNotDetected(HostMachine);
            return true;
        }

        /// <summary>
        ///     Caches the seen rssi for the next state
        /// </summary>
        /// <param name="msg">Message</param>
        /// <returns>True</returns>
        bool IHcmfMessageHandler.Handle(HcmfMessageMovement msg)
        {
            // Only the latest reading is kept. If Connected arrives before any Movement, the
            // default strength is passed on.
            rssi = msg.Rssi;
            return true;
        }

        /// <summary>
        ///     Connected; meter was detected
        /// </summary>
        /// <param name="_">Message</param>
        /// <returns>True</returns>
        bool IHcmfMessageHandler.Handle(HcmfMessageConnected _)
        {
            HostMachine.ActiveState = new HcmfUxStateSearch(HostMachine, rssi);
            return true;
        }

        /// <summary>
        ///     Transitions to undetected state if externally stopped
        /// </summary>
        /// <param name="_">Message</param>
        /// <returns>True</returns>
        bool IHcmfMessageHandler.Handle(HcmfMessageAbort _)
        {
            HostMachine.ActiveState = new HcmfUxStateNotDetected(HostMachine);
            return true;
        }

        /// <summary>
        ///     Transitions to interrupted state if triggered externally
        /// </summary>
        /// <param name="msg">Message</param>
        /// <returns>True</returns>
        bool IHcmfMessageHandler.Handle(HcmfMessageInterrupt msg)
        {
            // The previous state passed here is always Detecting, and it is packed into the
            // interrupted UX value.
            HostMachine.ActiveState = new HcmfUxStateInterrupted(HostMachine, msg.Reason, UxState);
            return true;
        }

        /// <summary>
        ///     UX state provider
        /// </summary>
        protected override int UxState => HcmfUxMachine.UxStateDetecting;

        /// <summary>
        ///     Cleanup
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            detectingTimer.Stop();
            detectingTimer.Elapsed -= OnDetectingTimerElapsed;
        }
    }

    /// <summary>
    ///     Message for detecting timed out event
    /// </summary>
    internal sealed class HcmfMessageDetectingTimedOut : IHcmfMessage
    {
        /// <summary>
        ///     Send message to handler
        /// </summary>
        /// <param name="handler">Handler to send message to</param>
        /// <returns>Result from handler</returns>
        bool IHcmfMessage.Handle(IHcmfMessageHandler handler) => handler.Handle(this);
    }
}

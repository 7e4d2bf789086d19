/*
 * Runs the finder's searching phase: a top-level UX state with a timeout timer and a nested
 * sub-machine that tracks whether the device is in range or lost. Movement messages update the
 * stored strength, and connect or disconnect messages switch the sub-state. In each case the outer
 * state then publishes a combined UX code made from the sub-state code and the strength. The
 * timeout or an abort moves the host to the not-found state, and an interrupt moves it to the
 * interrupted state, which carries the current code.
 */
using System;
using System.Timers;

namespace Wearable.Common
{
    public sealed class HcmfUxStateSearch : HcmfUxState, IHcmfMessageHandler
    {
        /// <summary>
        /// Volatile, so reads from other threads see the latest strength written.
        /// </summary>
        private volatile HcmfMovementStrength rssi;
        internal HcmfMovementStrength Rssi
        {
            get { return rssi; }
            // Setting the strength at once republishes the combined UX code to the host.
            private set
            {
                rssi = value;
                HostMachine.UxState = UxState;
            }
        }

        /// <summary>
        /// The interval is the configured first-phase timeout, given in seconds and converted to
        /// milliseconds. AutoReset keeps its default, so the timer keeps firing until it is
        /// stopped.
        /// </summary>
        private readonly Timer searchingTimer = new Timer(TimeSpan.FromSeconds(HcmfUxMachine.ConfigProvider.CmTimeoutSearchingFirstPhase).TotalMilliseconds);

        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="machine">Host machine</param>
        /// <param name="rssi">Strength last seen while detecting</param>
        public HcmfUxStateSearch(HcmfUxMachine machine, HcmfMovementStrength rssi) : base(machine) => this.rssi = rssi;

        public override void OnActivated()
        {
            base.OnActivated();
            // Each activation's subscription is undone in OnDeactivated and in Dispose. Removing a
            // handler that is not attached does nothing, so running both is harmless.
            searchingTimer.Elapsed += OnSearchingTimerElapsed;
            searchingTimer.Start();
        }

        public override void OnDeactivated()
        {
            base.OnDeactivated();
            searchingTimer.Stop();
            searchingTimer.Elapsed -= OnSearchingTimerElapsed;
        }

        private void OnSearchingTimerElapsed(object sender, ElapsedEventArgs e)
        {
            // The timeout becomes a message instead of acting here, so the state change goes
            // through normal message handling.
            SendMessage(new HcmfMessageSearchingTimedOut());
        }

        protected override IHcmfStateMachine InstantiateSubMachine()
        {
            return new HcmfSearchingSubMachine(HostMachine);
        }

        bool IHcmfMessageHandler.Handle(HcmfMessageMovement msg)
        {
            Rssi = msg.Rssi;
            return true;
        }

        bool IHcmfMessageHandler.Handle(HcmfMessageSearchingTimedOut a)
        {
            HostMachine.ActiveState = new HcmfUxStateNotFound(HostMachine);
            return true;
        }

        bool IHcmfMessageHandler.Handle(HcmfMessageConnected a)
        {
            HostMachine.UxState = UxState;
            return true;
        }

        bool IHcmfMessageHandler.Handle(HcmfMessageDisconnected a)
        {
            HostMachine.UxState = UxState;
            return true;
        }

        bool IHcmfMessageHandler.Handle(HcmfMessageAbort a)
        {
            HostMachine.ActiveState = new HcmfUxStateNotFound(HostMachine);
            return true;
        }

        bool IHcmfMessageHandler.Handle(HcmfMessageInterrupt msg)
        {
            HostMachine.ActiveState = new HcmfUxStateInterrupted(HostMachine, msg.Reason, UxState);
            return true;
        }

        /// <summary>
        /// Combines the sub-state code (3 in range, 4 lost, 3 when there is no sub-machine) with
        /// the strength, as an int, through SetUxStateWithData.
        /// </summary>
        protected override int UxState => HcmfUxMachine.SetUxStateWithData((SubMachine as HcmfSearchingSubMachine)?.UxState ?? 3, Convert.ToInt32(Rssi));

        public override void Dispose()
        {
            base.Dispose();
            searchingTimer.Stop();
            searchingTimer.Elapsed -= OnSearchingTimerElapsed;
        }
    }

    internal sealed class HcmfSearchingSubMachine : HcmfSubMachine<HcmfSearchingState>
    {
        internal override HcmfSearchingState InstantiateInitialState()
        {
            return new HcmfSearchingStateInRange(this);
        }

        internal HcmfSearchingSubMachine(HcmfUxMachine parent) : base(parent)
        {
        }

        internal int UxState => ActiveState?.UxState ?? 3;
    }

    internal abstract class HcmfSearchingState : HcmfState<HcmfSearchingState, HcmfSearchingSubMachine>
    {
        internal HcmfSearchingState(HcmfSearchingSubMachine machine) : base(machine)
        {
        }

        internal abstract int UxState { get; }
    }

    internal sealed class HcmfMessageSearchingTimedOut : IHcmfMessage
    {
        bool IHcmfMessage.Handle(IHcmfMessageHandler handler)
        {
            return handler.Handle(this);
        }
    }

    internal sealed class HcmfSearchingStateInRange : HcmfSearchingState, IHcmfMessageHandler
    {
        internal HcmfSearchingStateInRange(HcmfSearchingSubMachine machine) : base(machine)
        {
        }

        bool IHcmfMessageHandler.Handle(HcmfMessageDisconnected a)
        {
            HostMachine.ActiveState = new HcmfSearchingStateLost(HostMachine);
            // Returns false, whereas the outer state's handlers for the same message return true.
            return false;
        }

        internal override int UxState => 3;
    }

    internal sealed class HcmfSearchingStateLost : HcmfSearchingState, IHcmfMessageHandler
    {
        internal HcmfSearchingStateLost(HcmfSearchingSubMachine machine) : base(machine)
        {
        }

        bool IHcmfMessageHandler.Handle(HcmfMessageConnected a)
        {
            HostMachine.ActiveState = new HcmfSearchingStateInRange(HostMachine);
            return false;
        }

        internal override int UxState => 4;
    }
}

namespace Wearable.Common
{
    /// <summary>
    ///     Super class for HCMF UX states
    /// </summary>
    public abstract class HcmfUxState : HcmfState<HcmfUxState, HcmfUxMachine>
    {
        /// <summary>
        ///     UX state identity
        /// </summary>
        protected abstract int UxState { get; }

        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="machine">Host machine</param>
        internal HcmfUxState(HcmfUxMachine machine) : base(machine) {}

        /// <summary>
        ///     UX state setter
        /// </summary>
        public override void OnActivated()
        {
            // The sub-machine is created and initialized before UxState changes. UxStateChanged
            // listeners therefore see a state whose sub-machine is already running.
            base.OnActivated();
            HostMachine.UxState = UxState;
        }
    }
}

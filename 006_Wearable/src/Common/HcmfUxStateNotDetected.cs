using Utils.Common;

namespace Wearable.Common
{
    /// <summary>
    ///     Not detected state
    /// </summary>
    internal sealed class HcmfUxStateNotDetected : HcmfUxState
    {

        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="machine">Host machine</param>
        public HcmfUxStateNotDetected(HcmfUxMachine machine) : base(machine) {}

        /// <summary>
        ///     UX State
        /// </summary>
        protected override int UxState => HcmfUxMachine.UxStateNotDetected;

        /// <summary>
        ///     End of finder session
        /// </summary>
        public override void OnActivated()
        {
            base.OnActivated();
            // This is set after the base method has already published the UX state, so listeners
            // reacting to NotDetected may read the previous end time.
            HostMachine.FinderEndTime = DateTimeProvider.UtcNow;
        }
    }
}

/*
 * Adapts the base network monitor to expose connectivity changes as .NET events, raised after the
 * base handling runs. With no subscribers, the null-conditional invoke does nothing.
 */
namespace Wearable.Android
{
    using System;
    using global::Android.Content;
    using Caltavia.Android;
    using Caltavia.Common;

    public sealed class WearableNetworkMonitor : NetworkMonitor
    {
        public event EventHandler ConnectionEstablished;
        public event EventHandler ConnectionBroken;

        public WearableNetworkMonitor(Context ctx, ITraceLogDatabase traceDb) : base(ctx, traceDb)
        {
        }

        protected override void OnConnectionEstablished()
        {
            base.OnConnectionEstablished();
            // Handlers receive this monitor as the sender and empty event args.
            ConnectionEstablished?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnConnectionBreakage()
        {
            base.OnConnectionBreakage();
            ConnectionBroken?.Invoke(this, EventArgs.Empty);
        }
    }
}

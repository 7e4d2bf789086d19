using System;
using System.Threading.Tasks;
using Android.Content;
using AndroidX.LocalBroadcastManager.Content;
using Caltavia.Android;
using Utils.Common;
using Wearable.Common;

namespace Wearable.Android
{
    /// <summary>
    /// The hot-cold meter finder of one household member. It runs Common's HcmfUxMachine on a
    /// thread of its own, turns the gateway's finder on for the member's meter while it lives, tells
    /// the finder screens of every UX state change (local broadcast HotColdFinderStateChanged, on
    /// the UI thread), and leaves the outcome of the search in the app's find-meter result cache,
    /// once.
    /// </summary>
    public sealed class HcmfMachine : IDisposable
    {
        private readonly WeakReference<WearableApp> wApp;
        private readonly HcmfUxMachine uxMachine = new HcmfUxMachine();
        private bool resultSent;
        private bool disposed;

        public HcmfMachine(Context context, ReadOnlyHouseholdPanelistProfile profile)
        {
            wApp = new WeakReference<WearableApp>(context.ApplicationContext as WearableApp);
            Profile = profile;
            uxMachine.UxStateChanged += OnUxStateChanged;
        }

        /// <summary>
        /// The household member whose meter is searched for.
        /// </summary>
        public ReadOnlyHouseholdPanelistProfile Profile { get; }

        /// <summary>
        /// The UX state with its data (HcmfUxMachine.GetUxStateId gives the state).
        /// </summary>
        public int UxState => uxMachine.UxState;

        /// <summary>
        /// Starts the machine's thread and the search, with the gateway's finder on for the member.
        /// </summary>
        public void Start()
        {
            CaltaviaApp.CheckUIThread();
            _ = uxMachine.RunAsync();
            if (wApp.TryGetTarget(out var app))
                app.SetFinderEnabled(Profile, true);
            uxMachine.SendMessage(new HcmfMessageStart());
        }

        /// <summary>
        /// Hands the machine what the gateway reports of the member's meter, or an interruption.
        /// </summary>
        public void SendMessage(IHcmfMessage message) => uxMachine.SendMessage(message);

        /// <summary>
        /// The member found the meter: the search ends as found.
        /// </summary>
        public void OnMeterFound()
        {
            CaltaviaApp.CheckUIThread();
            SendResultOnce(SendFindMeterStatus.Found, DateTimeProvider.UtcNow);
        }

        /// <summary>
        /// The member gave up the search: it ends as cancelled.
        /// </summary>
        public void OnFinderCancelled()
        {
            CaltaviaApp.CheckUIThread();
            SendResultOnce(SendFindMeterStatus.Cancelled, DateTimeProvider.UtcNow);
        }

        /// <summary>
        /// Asks the machine to stop searching; the task completes at its next state change.
        /// </summary>
        public Task Abort()
        {
            CaltaviaApp.CheckUIThread();
            var tcs = new TaskCompletionSource<object>(TaskCreationOptions.RunContinuationsAsynchronously);
            EventHandler onChanged = null;
            onChanged = (_1, _2) =>
            {
                uxMachine.UxStateChanged -= onChanged;
                tcs.TrySetResult(null);
            };
            uxMachine.UxStateChanged += onChanged;
            uxMachine.SendMessage(new HcmfMessageAbort());
            return tcs.Task;
        }

        /// <summary>
        /// Stops the machine and the gateway's finder. A search that started and has no outcome
        /// yet ends as interrupted, or as cancelled when it was dropped mid-way.
        /// </summary>
        public void Dispose()
        {
            CaltaviaApp.CheckUIThread();
            if (disposed)
                return;
            disposed = true;

            if (uxMachine.FinderStartTime.Ticks != 0)
            {
                var status = HcmfUxMachine.GetUxStateId(uxMachine.UxState) == HcmfUxMachine.UxStateInterrupted
                    ? SendFindMeterStatus.Interrupted
                    : SendFindMeterStatus.Cancelled;
                SendResultOnce(status, DateTimeProvider.UtcNow);
            }

            uxMachine.UxStateChanged -= OnUxStateChanged;
            uxMachine.Dispose();
            if (wApp.TryGetTarget(out var app))
                app.SetFinderEnabled(Profile, false);
        }

        /// <summary>
        /// Raised on the machine's thread; the screens and the result are handled on the UI thread.
        /// </summary>
        private void OnUxStateChanged(object sender, EventArgs e)
        {
            if (!wApp.TryGetTarget(out var app))
                return;

            app.RunOnUiThread(() =>
            {
                if (disposed)
                    return;

                switch (HcmfUxMachine.GetUxStateId(uxMachine.UxState))
                {
                    case HcmfUxMachine.UxStateNotDetected:
                        SendResultOnce(SendFindMeterStatus.NotDetected, EndTime);
                        break;
                    case HcmfUxMachine.UxStateNotFound:
                        SendResultOnce(SendFindMeterStatus.NotFound, EndTime);
                        break;
                }

                LocalBroadcastManager.GetInstance(app).SendBroadcast(new Intent(Actions.HotColdFinderStateChanged));
            });
        }

        /// <summary>
        /// When the machine ended the search; now if the end state has not stamped it yet.
        /// </summary>
        private DateTime EndTime =>
            uxMachine.FinderEndTime.Ticks == 0 ? DateTimeProvider.UtcNow : uxMachine.FinderEndTime;

        private void SendResultOnce(SendFindMeterStatus status, DateTime endTime)
        {
            if (resultSent || !wApp.TryGetTarget(out var app))
                return;
            resultSent = true;
            _ = app.SendHotColdFindMeterResult(Profile.PanelistId, uxMachine.FinderStartTime, endTime, status);
        }
    }
}

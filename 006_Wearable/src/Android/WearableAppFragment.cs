/*
 * Base fragment for the wearable app that forwards popup and activity-start requests to the
 * hosting activity or the base class, with the app type filled in. It also lets callers await the
 * fragment's view. GetViewAsync and the view lifecycle overrides share one lazily created
 * completion source: OnViewCreated completes it, and OnDestroyView cancels and drops it.
 */
namespace Wearable.Android
{
    using System.Threading.Tasks;
    using global::Android.OS;
    using global::Android.Views;
    using Caltavia.Android;

    public abstract class WearableAppFragment : CaltaviaAppFragment
    {
        private TaskCompletionSource<View> createViewTcs;

        protected void ShowNotImplementedPopup()
        {
            CheckUIThread();
            // Does nothing when the fragment is detached or hosted by another activity type, so
            // the request is silently dropped instead of failing.
            if (IsAdded && Activity is WearableAppActivity activity)
                activity.ShowNotImplementedPopup();
        }

        protected void ShowPopup(global::Android.App.Dialog dlg, PopupManager<WearableApp>.Priority priority)
        {
            CheckUIThread();
            if (IsAdded && Activity is WearableAppActivity activity)
                activity.ShowPopup(dlg, priority);
        }

        protected void StartActivity<T>() where T : WearableAppActivity =>
            base.StartActivity<T, WearableApp>();
        public override void StartActivity(global::Android.Content.Intent intent) =>
            base.StartActivity<WearableApp>(intent);
        public void StartActivity(System.Type type, string action = null) =>
            base.StartActivity<WearableApp>(type, action);
        public void StartExternalActivity(global::Android.Content.Intent intent) =>
            base.StartExternalActivity<WearableApp>(intent);

        protected void StartActivity(CaltaviaAppActivity<WearableApp>.IActivityLauncher launcher, global::Android.Content.Intent intent) =>
            base.StartActivity<WearableApp>(launcher, intent);
        protected void StartExternalActivity(CaltaviaAppActivity<WearableApp>.IActivityLauncher launcher, global::Android.Content.Intent intent) =>
            base.StartExternalActivity<WearableApp>(launcher, intent);

        public async Task<View> GetViewAsync()
        {
            if (View is not null)
                return View;
            // Created only when a caller waits before the view exists. Later callers within the
            // same view lifetime share the same task.
            createViewTcs ??= new TaskCompletionSource<View>();
            return await createViewTcs.Task;
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            createViewTcs?.TrySetResult(view);
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();

            // Pending awaiters get a TaskCanceledException. Clearing the field lets the next
            // GetViewAsync call wait on a fresh source for the recreated view.
            createViewTcs?.TrySetCanceled();
            createViewTcs = null;
        }
    }
}

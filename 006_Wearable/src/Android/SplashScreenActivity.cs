/*
 * Launcher activity that shows the splash screen and then sends the user on to login. On Android
 * 12 and above, OnCreate holds back drawing until the star and logo margins match the system
 * splash. It also drops a stale destination and, when this is not the task root, forwards a known
 * destination as a local broadcast and finishes. OnResume runs a minimum delay, auto-login, log
 * cleanup, a version check and a rooted-device check all at once, under a token that OnPause
 * cancels. It then finishes, shows the Play services popup, handles a relogin, or opens the login
 * chooser followed by LoginActivity according to the auto-login result.
 */
using global::Android.App;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using global::Android.Content;
using global::Android.Content.Res;
using global::Android.Graphics;
using global::Android.OS;
using AndroidX.LocalBroadcastManager.Content;
using global::Android.Views;
using Wearable.Common;
using static Wearable.Common.Settings;
using WearableResources = global::Wearable.Android.Resource;
using Microsoft.AppCenter;
using Utils;
using Utils.Common;
namespace Wearable.Android
{
    [Activity(Label = "@string/app_name", Theme = "@style/Theme.WearableApp.SplashScreen", MainLauncher = true, ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait, NoHistory = true)]
    public sealed class SplashScreenActivity : WearableAppActivity
    {
        // The duration to prevent user from accessing the contents activity that uses the splash screen theme.
        static readonly TimeSpan SplashScreenTimeout = TimeSpan.FromSeconds(2);

        // Maps from ActivityClassName to ActionString.
        static readonly ReadOnlyDictionary<string, string> ExternalNavMapping = new ReadOnlyDictionary<string, string>(
            new Dictionary<string, string>
            {
                [nameof(MessagesActivity)] = "com.caltavia.companionapp.ACTION_MOVE_TO_MESSAGES",
                [nameof(RewardsActivity)] = "com.caltavia.companionapp.ACTION_MOVE_TO_REWARDS",
                [nameof(HotColdFindMeterActivity)] = "com.caltavia.companionapp.ACTION_MOVE_TO_HCMF",
                [nameof(DashboardActivity)] = "com.caltavia.companionapp.ACTION_MOVE_TO_DASHBOARD",
            });

        /// <summary>
        /// Replaced on each resume, cancelled in OnPause and disposed in OnDestroy.
        /// </summary>
        CancellationTokenSource? startupChecksCTS;

        /// <summary>
        /// Kept so that the dialog can be reused while its Java peer is alive, and dismissed again
        /// at the next resume.
        /// </summary>
        AlertDialog? googlePlaySvcUnavailablePopup;

        /// <summary>
        /// Set only on Android 12 and above. When they stay null, no margin extras are passed to
        /// the chooser.
        /// </summary>
        View? starContainerS, logoS;

        protected override WearableAppTrace.Screen ScreenId => WearableAppTrace.Screen.Splash;
        protected override ColorThemePreference DesiredColorTheme => ColorThemePreference.Light;

        protected override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentViewLightMode(Resource.Layout.splashscreen_layout);

            // On Android 12 and above the splash screen is drawn by the system,
            // so the margins of the layout assets are adjusted at runtime to line up with it.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.S)
            {
                starContainerS = FindViewById(Resource.Id.splashscreen_star_container);
                logoS = FindViewById(Resource.Id.splashscreen_logo);
                // Links the margin pass to the pre-draw listener. Frames are held back until this
                // completes and at least 400 ms have passed.
                var tcs = new TaskCompletionSource<bool>();
                FindViewById(global::Android.Resource.Id.Content)!.ViewTreeObserver!.AddOnPreDrawListener(
                    new AndroidSViewTreeObserver(tcs));
                InitAssetMarginsAndroidS(tcs);
            }

            if ((Intent!.Flags & ActivityFlags.LaunchedFromHistory) != 0)
            {
                // A destination from a previous launch is not reused when launched from history.
                Intent.RemoveExtra("ExtraLoginDestinationScreen");
            }

            // Go back to the root task, if this is not the root activity.
            if (!IsTaskRoot)
            {
                var destination = Intent.GetStringExtra("ExtraLoginDestinationScreen");
                if (string.IsNullOrEmpty(destination) is false && ExternalNavMapping.TryGetValue(destination, out var newIntentAction))
                {
                    // Only destinations listed in ExternalNavMapping are forwarded; for example,
                    // DashboardActivity becomes the dashboard action. The activity finishes in
                    // every case.
                    LocalBroadcastManager.GetInstance(this)!.SendBroadcast(new Intent().SetAction(newIntentAction));
                }
                Finish();
            }
        }

        protected override async void OnResume()
        {
            base.OnResume();

            if (ApplicationContext is WearableApp app)
            {
                app.AppInstallInfo = null;
            }

            // Popups left from an earlier pass are closed before the checks run again. A device
            // check that fails shows the unsupported-device popup and stops here.
            DismissErrorPopups();
            if (CheckDeviceStat() is false) return;

            // The source from the previous resume is disposed and replaced, so a pause followed by
            // a resume starts fresh checks.
            startupChecksCTS?.Dispose();
            startupChecksCTS = new CancellationTokenSource();

            // The app should check for availability of Google Play Service.
            // If not found, some calls might not succeed.
            var delayTask = Task.Delay(SplashScreenTimeout, startupChecksCTS.Token);
            var autoLoginTask = AutoLogin(startupChecksCTS.Token);
            // Takes no token, so OnPause does not cancel the log cleanup.
            var deleteOldLogsTask = TraceLogDB.DeleteOutdatedAsync();
            var checkVersionTask = CheckAvailableVersion(startupChecksCTS.Token);
            var checkRootedDeviceTask = CheckRootedDevicePermission(startupChecksCTS.Token);
            try
            {
                // Continues only after all five tasks end, so the splash lasts at least two
                // seconds. A cancellation from OnPause ends up in the OperationCanceledException
                // handler.
                await Task.WhenAll(delayTask, autoLoginTask, checkVersionTask, checkRootedDeviceTask, deleteOldLogsTask);
                // An outdated version or a refused rooted device finishes the splash, but only while
                // the activity is still alive.
                if ((checkVersionTask.Result is VersionCheckStatus.OutOfDate ||
                    checkRootedDeviceTask.Result is false) &&
                    IsFinishing is false && IsDestroyed is false)
                {
                    // The app needs to be updated and cannot continue service.
                    Finish();
                    return;
                }
                // Play services are checked only after the version and rooted-device checks have
                // passed.
                if (CheckPlayServicesAvailability() is false)
                {
                    ShowGoogleSvcUnavailablePopup();
                    return;
                }
                // A relogin request skips the chooser and opens LoginActivity with the expired
                // action, with the extra reset to false.
                if (Intent!.GetBooleanExtra("ExtraRelogin", false))
                {
                    // Clean up unused tokens before moving onto LoginActivity.
                    await DeleteTokens(deleteUserName: await IsLoginRemembered() is false);
                    StartActivity(new Intent(this, typeof(LoginActivity)).SetAction(Actions.AutoLoginExpired).PutExtra("ExtraRelogin", false));
                    return;
                }

                // Time to move on to the login screen.

                var chooserIntent = new Intent(this, typeof(LoginChooserActivity)).AddFlags(ActivityFlags.NoAnimation);
                // These are the margins set by InitAssetMarginsAndroidS, and they exist only on
                // Android 12 and above.
                if (starContainerS?.LayoutParameters is ViewGroup.MarginLayoutParams lp)
                {
                    // Those extras will be picked up in LoginChooserActivity where the star icon in the splashscreen animates
                    // to the top of the login screen.
                    chooserIntent.PutExtra("ExtraSplashStarMarginTop", lp.TopMargin)
                                 .PutExtra("ExtraSplashStarMarginBottom", lp.BottomMargin);
                }
                StartActivity(chooserIntent);
                // Removes any transition
                OverridePendingTransition(0, 0);

                // For Success and RequestFailure, LoginActivity starts on top of the chooser with
                // the auto-login action. SessionExpired uses the expired action. NoCredentials and
                // LoggedOut leave the user on the chooser.
                switch (autoLoginTask.Result)
                {
                    case AutoLoginStatus.Success:
                    case AutoLoginStatus.RequestFailure:
                        StartActivity<LoginActivity>(Actions.AutoLogin);
                        break;
                    case AutoLoginStatus.SessionExpired:
                        StartActivity<LoginActivity>(Actions.AutoLoginExpired);
                        break;
                    case AutoLoginStatus.NoCredentials:
                    case AutoLoginStatus.LoggedOut:
                        break;
                    default:
                        throw new NotSupportedException();
                }
            }
            catch (OperationCanceledException) { }
            catch (AggregateException e)
            {
                // Cancellations are ignored, and any other failures are thrown again together.
                var exs = e.InnerExceptions.Where(ex => (ex is OperationCanceledException) is false).ToList();
                if (exs.Any())
                    throw new AggregateException(exs);
            }
        }

        protected override void OnPause()
        {
            // Cancels the delay and the checks that take the token, so navigation does not happen
            // after the screen is left.
            startupChecksCTS?.Cancel();
            base.OnPause();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            startupChecksCTS?.Dispose();
            startupChecksCTS = null;
        }

        /// <summary>
        /// Lines the star container and logo up with the system splash. It retries through Post
        /// until both views have a height, sets negative margins that stretch them to the window
        /// edges, and completes tcs with true once both views have laid out again. It completes
        /// with false if the activity is going away.
        /// </summary>
        async Task InitAssetMarginsAndroidS(TaskCompletionSource<bool> tcs)
        {
            CheckUIThread();
            // Counts the layout passes still pending, one for each view whose margins were
            // changed.
            var layoutUpdateCount = 0;
            void OnLayoutChanged(object? sender, View.LayoutChangeEventArgs _)
            {
                // Each view unsubscribes after its first change, so the counter goes down only
                // once per view.
                if (sender == starContainerS)
                {
                    starContainerS!.LayoutChange -= OnLayoutChanged;
                    if (--layoutUpdateCount is 0)
                        tcs.SetResult(true);
                }
                else if (sender == logoS)
                {
                    logoS!.LayoutChange -= OnLayoutChanged;
                    if (--layoutUpdateCount is 0)
                        tcs.SetResult(true);
                }
            }
            void UpdateMargins()
            {
                // Completing with false still lets the pre-draw listener release drawing.
                if (IsFinishing || IsDestroyed)
                {
                    tcs.SetResult(false);
                    return;
                }
                // Heights are zero before the first layout, so the pass is posted again and
                // retried later.
                if (starContainerS!.Height > 0 && logoS!.Height > 0)
                {
                    if (starContainerS?.LayoutParameters is ViewGroup.MarginLayoutParams lp)
                    {
                        var starMarginTop = 0;
                        var starMarginBottom = 0;
                        var marginLayout = starContainerS;
                        // Walks up to the root, adding each level's top offset and bottom gap. For
                        // example, a container at Top 40 inside a parent at Top 100 gives 140, so
                        // its top margin becomes -140.
                        while (marginLayout.Parent is View parent)
                        {
                            starMarginTop += marginLayout.Top;
                            starMarginBottom += parent.Height - marginLayout.Bottom;
                            marginLayout = (View)parent;
                        }
                        lp.SetMargins(0, -starMarginTop, 0, -starMarginBottom);

                        // The counter goes up before the handler is subscribed and the layout is
                        // requested, so a quick change cannot bring it to zero too early.
                        ++layoutUpdateCount;
                        starContainerS.LayoutChange += OnLayoutChanged;
                        starContainerS.RequestLayout();
                    }
                    if (logoS?.LayoutParameters is ViewGroup.MarginLayoutParams lp2)
                    {
                        var logoMarginBottom = 0;
                        var marginLayout = logoS;
                        while (marginLayout!.Parent is View parent)
                        {
                            logoMarginBottom += parent.Height - marginLayout.Bottom;
                            marginLayout = (View)parent;
                        }
                        // The bottom margin is the negated gap to the window bottom plus a
                        // dimension offset. For example, a 300 px gap and a 48 px dimension give
                        // -252.
                        lp2.SetMargins(0, 0, 0, Convert.ToInt32(-logoMarginBottom + Resources!.GetDimension(WearableResources.Dimension.splashscreen_logo_secondary_baseline_location_margin_bottom)));

                        ++layoutUpdateCount;
                        logoS.LayoutChange += OnLayoutChanged;
                        logoS.RequestLayout();
                    }
                }
                else
                    starContainerS.Post(UpdateMargins);
            }
            // The first attempt is posted to the view's queue instead of running inside OnCreate.
            starContainerS!.Post(UpdateMargins);
            await tcs.Task;
        }

        void DismissErrorPopups()
        {
            CheckUIThread();
            if (googlePlaySvcUnavailablePopup is not null)
            {
                // A zero Handle means the Java peer has been released, so only a live dialog is
                // dismissed.
                if (googlePlaySvcUnavailablePopup.Handle != IntPtr.Zero) googlePlaySvcUnavailablePopup.Dismiss();
                googlePlaySvcUnavailablePopup = null;
            }
            DismissUnsupportedDevicePopup();
        }

        async Task<bool> CheckRootedDevicePermission(CancellationToken ct)
        {
            CheckUIThread();
            // A device that is not rooted passes at once. A rooted one passes when the context is
            // not a WearableApp or when the app allows it.
            if (Utilities.IsDeviceRooted(this) is false) return true;

            if (ApplicationContext is not WearableApp app ||
                await app.CheckRootedDevicePermission(ct)) return true;

            var tcs = new TaskCompletionSource<bool>();
            var popup = ShowUnsupportedDevicePopup();

            // Cannot continue.
            popup.DismissEvent += (_1, _2) => tcs.SetResult(false);

            // Waits until the user closes the popup, which holds back WhenAll in OnResume until
            // then.
            return await tcs.Task;
        }

        void ShowGoogleSvcUnavailablePopup()
        {
            CheckUIThread();
            // Builds a new dialog only when none exists or its Java peer is gone. It cannot be
            // cancelled, and its OK button finishes the activity.
            if (googlePlaySvcUnavailablePopup is null || googlePlaySvcUnavailablePopup.Handle == IntPtr.Zero)
            {
                googlePlaySvcUnavailablePopup = new WearableAlertBuilder(this!).SetCancelable(false)
                                                                               .SetMessage(Resource.String.googlesvcunavailable)
                                                                               .SetPositiveButton(Resource.String.ok, (s, a) => Finish())
                                                                               .Create();
                googlePlaySvcUnavailablePopup.SetCanceledOnTouchOutside(false);
            }
            ShowPopup(googlePlaySvcUnavailablePopup, DefaultPopupShowPriority);
        }

        bool CheckDeviceStat()
        {
            CheckUIThread();

            if (CheckScreenSize() is false)
            {
                ShowUnsupportedDevicePopup();
                return false;
            }

            return true;
        }

        bool CheckScreenSize()
        {
            CheckUIThread();

            // Fails when the window is narrower or shorter than the integer resources. Screens in
            // the large and xlarge size classes are also rejected.
            var point = GetWindowSize();
            var minWidth = Resources!.GetInteger(WearableResources.Integer.min_width_mobile);
            if (point.X < minWidth) return false;

            var minHeight = Resources.GetInteger(WearableResources.Integer.min_height_mobile);
            if (point.Y < minHeight) return false;

            var screenLayout = Resources.Configuration!.ScreenLayout & ScreenLayout.SizeMask;
            return screenLayout is not (ScreenLayout.SizeLarge or ScreenLayout.SizeXlarge);
        }

        enum AutoLoginStatus
        { Success, NoCredentials, SessionExpired, RequestFailure, LoggedOut };
        /// <summary>
        /// With no id token, the result is LoggedOut if a login name is stored and NoCredentials
        /// otherwise.
        /// </summary>
        async Task<AutoLoginStatus> AutoLogin(CancellationToken ct)
        {
            CheckUIThread();
            if (ApplicationContext is not WearableApp app) return AutoLoginStatus.NoCredentials;

            if (string.IsNullOrEmpty(await app.GetIdToken(ct)))
            {
                var login = await GetLogin();
                if (string.IsNullOrEmpty(login) is false)
                    return AutoLoginStatus.LoggedOut;
                else
                    return AutoLoginStatus.NoCredentials;
            }

            try
            {
                // If there was any connectivity or other errors that doesn't expire the session,
                // LoginActivity will guide the user to login screen, where the same error might occur
                // once the user hits the login button.
                if (await app.RefreshTokenAndExecute<AutoLoginStatus?>(static async (idtoken, accessToken, apiHostName) =>
                {
                    // Successfully refreshed tokens.
                    return AutoLoginStatus.Success;
                }, ct) is AutoLoginStatus sessionStatus) return sessionStatus;
                else return AutoLoginStatus.RequestFailure;
            }
            catch (SessionExpiredException)
            {
                // Cannot automatically log in. The user may still be remembered.
                AppCenter.SetUserId(string.Empty);
                HttpClient.UserId = "N/A";
                // Tokens are deleted, but the user name is kept when login is remembered.
                await DeleteTokens(deleteUserName: await IsLoginRemembered() is false);
                await PersistentSettings.RemoveAsync("KeyLoggedInUserNameId");
                return AutoLoginStatus.SessionExpired;
            }
        }

        private sealed class AndroidSViewTreeObserver : Java.Lang.Object, ViewTreeObserver.IOnPreDrawListener
        {
            /// <summary>
            /// Minimum time, measured from the creation of the observer, before any frame may be
            /// drawn.
            /// </summary>
            private static readonly TimeSpan KeepThreshold = TimeSpan.FromMilliseconds(400);

            private readonly TaskCompletionSource<bool> layoutTcs;
            private readonly IStopwatch stopwatch = DateTimeProvider.StartStopwatch();

            public AndroidSViewTreeObserver(TaskCompletionSource<bool> tcs) => layoutTcs = tcs;

            /// <summary>
            /// Returning false skips the pending frame. Drawing is held until both 400 ms have
            /// passed and the margin pass has completed, whatever its result.
            /// </summary>
            bool ViewTreeObserver.IOnPreDrawListener.OnPreDraw() =>
                stopwatch.Elapsed >= KeepThreshold && layoutTcs.Task.IsCompleted;
        }
    }
}

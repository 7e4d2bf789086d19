/*
 * Gives the activity base class its application lookups, its handling of navigation requests from
 * outside the app, and its popups for fatal storage faults. The lookup methods pass each request
 * on to the WearableApp application object. The SwitchTo methods either relaunch an intent carried
 * on the activity's own intent, or record a destination screen for later. Three nested broadcast
 * receivers hold the activity only through weak references: one turns navigation actions into
 * SwitchTo calls, one routes cache-update broadcasts to update callbacks, and one shows the
 * database fault popup. The fault popup fields are shared by the show, dismiss and click handlers,
 * and are only touched on the UI thread.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Security;
using System.Threading.Tasks;
using System.Threading;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Wearable.Common;
using String = Java.Lang.String;
using AndroidX.LocalBroadcastManager.Content;
using Android.Runtime;
using EventArgs = System.EventArgs;
using static Wearable.Common.Settings;
using Caltavia.Android;
using Android.Views.InputMethods;
using Android.Views;
using Android.Graphics;
using System.Net.Http;
using System.IO;


namespace Wearable.Android
{
    public abstract partial class WearableAppActivity : CaltaviaAppActivity<WearableApp>
    {
        bool externalNavigationEnabled = true;      // used mainly for handling scenarios where the app comes back to the foreground (from minimize), but the current activity shouldn't handle the external navigation (due to state reasons)

        ColorThemePreference currentColorTheme = ColorThemePreference.ObeySystem;

        /// <summary>
        /// Builds the saved-state keys once for the whole type, so every derived activity shares
        /// the same keys. Each key is prefixed with the type name to keep it apart from other
        /// bundle keys. The first two keys use the short Name, for example
        /// "WearableAppActivity.StateCantLoadDataPopupId". The rest use FullName, which includes
        /// the namespace.
        /// </summary>
        static WearableAppActivity()
        {
            var appName = typeof(WearableAppActivity).Name;
            StateCantLoadDataPopupId = $"{appName}.StateCantLoadDataPopupId";
            StateCantLoadDataType = $"{appName}.StateCantLoadDataType";
            StateSignInTimeLeft = $"{typeof(WearableAppActivity).FullName}.StateSignInTimeLeft";
            StateRequiredCacheData = $"{typeof(WearableAppActivity).FullName}.StateRequiredCacheData";
            StateViewedPanelistId = $"{typeof(WearableAppActivity).FullName}.StateViewedPanelistId";

            // Maps each recovery cache data type to the string resource of its error message.
            // Several types share one message: all three profile types use
            // getProfileInformationError, and both notification types use getMessagesError. The
            // read-only wrapper keeps the table fixed after construction.
            CacheDataMessageResIds = new ReadOnlyDictionary<RecoveryCacheDataType, int>(new Dictionary<RecoveryCacheDataType, int>
            {
                { RecoveryCacheDataType.AppOwnerProfile, Resource.String.getProfileInformationError },
                { RecoveryCacheDataType.HouseholdProfile, Resource.String.getProfileInformationError },
                { RecoveryCacheDataType.ViewedPanelistProfile, Resource.String.getProfileInformationError },
                { RecoveryCacheDataType.PanelistContactInfo, Resource.String.getContactInformationError },
                { RecoveryCacheDataType.TravelPlans, Resource.String.getTravelPlansError },
                { RecoveryCacheDataType.Notifications, Resource.String.getMessagesError },
                { RecoveryCacheDataType.UnreadNotificationsCount, Resource.String.getMessagesError },
            });

            SessionExpiredPopupShownState = $"{typeof(WearableAppActivity).FullName}.SessionExpiredPopupShown";
            EchoCallsResultState = $"{typeof(WearableAppActivity).FullName}.EchoCallsResult";
            CantConnectToServerPopupIdState = $"{typeof(WearableAppActivity).FullName}.CantConnectToServerPopupId";
            TempNetworkErrorPopupIdState = $"{typeof(WearableAppActivity).FullName}.TempNetworkErrorPopupId";
            // nameof makes the key suffix the same as the member name, giving
            // "Wearable.Android.WearableAppActivity.StateLoginDestinationActivity".
            StateLoginDestinationActivity = $"{typeof(WearableAppActivity).FullName}.{nameof(StateLoginDestinationActivity)}";
            StateUnsupportedDevicePopupShown = $"{typeof(WearableAppActivity).FullName}.{nameof(StateUnsupportedDevicePopupShown)}";
        }

        /// <summary>
        /// Each lookup method awaits the WearableApp method of the same name with the same
        /// arguments. If ApplicationContext is not a WearableApp (or is null), the method throws
        /// InvalidCastException instead of returning an empty result.
        /// </summary>
        protected async Task<(EnvironmentLookupResponse response, Uri url)> LookupOAuthUrl(string userNameIdOrSn, CancellationToken ct = default)
        {
            var app = ApplicationContext as WearableApp;
            if (app != null) return await app.LookupOAuthUrl(userNameIdOrSn, ct);
            throw new InvalidCastException();
        }

        protected async Task<(EnvironmentLookupResponse response, string id)> LookupAuthClientId(string userNameIdOrSn, CancellationToken ct = default)
        {
            var app = ApplicationContext as WearableApp;
            if (app != null) return await app.LookupAuthClientId(userNameIdOrSn, ct);
            throw new InvalidCastException();
        }

        /// <summary>
        /// Unlike the other lookups, this one takes no cancellation token; buildUrlFunc is handed
        /// to the application object unchanged.
        /// </summary>
        protected async Task<(EnvironmentLookupResponse response, Uri url)> LookupAuthApiUrl(string userNameIdOrSn, Func<string, string, Uri> buildUrlFunc)
        {
            var app = ApplicationContext as WearableApp;
            if (app != null) return await app.LookupAuthApiUrl(userNameIdOrSn, buildUrlFunc);
            throw new InvalidCastException();
        }

        protected async Task<(EnvironmentLookupResponse response, Uri url)> LookupFuncApiUrl(string userNameIdOrSn, string funcApiHostName, Func<string, string, Uri> buildUrlFunc, CancellationToken ct = default)
        {
            var app = ApplicationContext as WearableApp;
            if (app != null) return await app.LookupFuncApiUrl(userNameIdOrSn, funcApiHostName, buildUrlFunc, ct);
            throw new InvalidCastException();
        }

        // Switch to messages screen from other external screens (as opposed to messages screen's tapping on URL navigation)
        protected virtual void SwitchToMessagesOnExternalNavigation()
        {
            // When this activity was launched with another intent under
            // "ExtraNavigationItemIntent", that intent is relaunched with the messages nav item
            // id. PutExtra returns the same intent, so the chain passes the updated intent to
            // StartActivity. OverridePendingTransition(0, 0) turns off the switch animation.
            // Otherwise the simple class name "MessagesActivity" is written onto this activity's
            // own Intent under "ExtraLoginDestinationScreen", for code that reads that extra
            // later.
            var externalIntent = Intent.GetParcelableExtra("ExtraNavigationItemIntent") as Intent;

            if (externalIntent != null)
            {
                StartActivity(externalIntent.PutExtra("ExtraNavigationItemId", Resource.Id.nav_messages));
                OverridePendingTransition(0, 0);
            }
            else
            {
                Intent.PutExtra("ExtraLoginDestinationScreen", typeof(MessagesActivity).Name);
            }
        }

        protected virtual void SwitchToRewardsOnExternalNavigation()
        {
            // Same pattern as the messages switch, using the rewards nav item id and the
            // "RewardsActivity" destination name.
            var externalIntent = Intent.GetParcelableExtra("ExtraNavigationItemIntent") as Intent;

            if (externalIntent != null)
            {
                StartActivity(externalIntent.PutExtra("ExtraNavigationItemId", Resource.Id.nav_rewards));
                OverridePendingTransition(0, 0);
            }
            else
            {
                Intent.PutExtra("ExtraLoginDestinationScreen", typeof(RewardsActivity).Name);
            }
        }

        protected virtual void SwitchToMeterFinderOnExternalNavigation()
        {
            var externalIntent = Intent.GetParcelableExtra("ExtraNavigationItemIntent") as Intent;

            if (externalIntent != null)
            {
                // Unlike the other switches, the relaunched intent gets both the nav item id and
                // the destination screen name, so the started activity receives both extras.
                StartActivity(externalIntent.PutExtra("ExtraNavigationItemId", Resource.Id.nav_hot_cold).
                    PutExtra("ExtraLoginDestinationScreen", typeof(HotColdFindMeterActivity).Name));
                OverridePendingTransition(0, 0);
            }
            else
            {
                Intent.PutExtra("ExtraLoginDestinationScreen", typeof(HotColdFindMeterActivity).Name);
            }
        }

        protected virtual void SwitchToDashboardOnExternalNavigation()
        {
            // Same pattern as the messages switch, using the dashboard nav item id and the
            // "DashboardActivity" destination name.
            var externalIntent = Intent.GetParcelableExtra("ExtraNavigationItemIntent") as Intent;

            if (externalIntent != null)
            {
                StartActivity(externalIntent.PutExtra("ExtraNavigationItemId", Resource.Id.nav_dashboard));
                OverridePendingTransition(0, 0);
            }
            else
            {
                Intent.PutExtra("ExtraLoginDestinationScreen", typeof(DashboardActivity).Name);
            }
        }

        /// <summary>
        /// Returns true only when the persisted "SecureStorageIOFailed" flag is set and the
        /// blocking popup has been shown. It returns false without showing anything when the
        /// activity is finishing or destroyed, or when the flag is not true.
        /// </summary>
        protected async Task<bool> CheckSecureStorageIOFailure()
        {
            if (IsDestroyed || IsFinishing) return false;

            if (await PersistentSettings.GetBoolAsync("SecureStorageIOFailed") == true)
            {
                // Something went wrong with the encryption key; the database is pretty much
                // corrupted and can't be restored. The quickest fix is to uninstall and reinstall the
                // OS. (Sometimes, a simple rebooting of the device may be enough). See also
                // WearableApp.IsSecureStorageOperationsFailure().
                //
                // To facilitate testing, if the IO failed error still persists after rebooting, simply
                // clear the app data from Settings > Apps > <our app> > Storage.
                secureStorageIoFailurePopup = new WearableAlertBuilder(this)
                    .SetMessage(Resource.String.securestorage_io_failure__need_reinstall)
                    .SetCancelable(false)
                    .SetPositiveButton(Resource.String.securestorage_io_failure__quit_app_btn,
                        async delegate (object sender, DialogClickEventArgs _)
                        {
                            // The sender check makes only the current popup instance act. The flag
                            // is removed before the process is killed so the next launch does not
                            // show the popup again. Alarms are cancelled first because killing the
                            // process skips the normal shutdown path.
                            if (sender == secureStorageIoFailurePopup)
                            {
                                await PersistentSettings.RemoveAsync("SecureStorageIOFailed");
                                (ApplicationContext as WearableApp)?.CancelAllAlarms();
                                // Android docs: http://android-developers.blogspot.com/2008/02/terminating-android-application.html
                                Process.KillProcess(Process.MyPid());
                            }
                        }
                    )
                    .Create();

                // The popup cannot be cancelled and ignores outside touches, so the quit button is
                // its only exit.
                secureStorageIoFailurePopup.SetCanceledOnTouchOutside(false);
                ShowPopup(secureStorageIoFailurePopup, 0);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Replaces any current fault popup with one that matches faultType. Corrupted builds an
        /// alert with a contact link; NotEnoughDiskSpace builds a full-screen dialog. Any other
        /// state, such as Valid, leaves dbFaultedPopup null after the dismissal, so that state only
        /// clears a popup already on screen. The link's click handler is attached only while the
        /// activity is resumed.
        /// </summary>
        void ShowDatabaseFaultedPopupIf(WearableApp.DatabaseIntegrityState faultType)
        {
            CheckUIThread();

            if (IsDestroyed || IsFinishing) return;

            DismissDatabaseFaultedPopupIf();

            dbFaultedPopup = faultType switch
            {
                WearableApp.DatabaseIntegrityState.Corrupted => CreateDatabaseCorruptedPopup(out dbFaultedPrsLink),
                WearableApp.DatabaseIntegrityState.NotEnoughDiskSpace => CreateNotEnoughDiskSpaceDialog(),
                _ => null,
            };

            if (dbFaultedPopup != null)
            {
                ShowPopup(dbFaultedPopup, 0);

                if (dbFaultedPrsLink != null && IsResumed)
                {
                    dbFaultedPrsLink.Click += OnContactUsClicked;
                }
            }
        }

        /// <summary>
        /// Unhooks the event handlers before dropping the references, so a discarded dialog or link
        /// can no longer call back into the activity. Dismiss is skipped when the Java handle is
        /// already gone. A second call finds both fields null and does nothing.
        /// </summary>
        void DismissDatabaseFaultedPopupIf()
        {
            CheckUIThread();

            if (dbFaultedPopup != null)
            {
                if (dbFaultedPopup is NotEnoughDiskSpaceDialog d)
                    d.StorageSettingsRequested -= OnStorageSettingsRequested;
                if (dbFaultedPopup.Handle != IntPtr.Zero)
                    dbFaultedPopup.Dismiss();
                dbFaultedPopup = null;
            }
            if (dbFaultedPrsLink != null)
            {
                dbFaultedPrsLink.Click -= OnContactUsClicked;
                dbFaultedPrsLink = null;
            }
        }

        /// <summary>
        /// The message text is built with links, and the first link span, made from the
        /// contactUsAction text, is returned through prsLink. This lets the caller attach and later
        /// detach the click handler. The OK button clears the fault state, then FinishAffinity
        /// closes this activity and the ones below it in the same task.
        /// </summary>
        AlertDialog CreateDatabaseCorruptedPopup(out ClickableTextSpan prsLink)
        {
            CheckUIThread();

            var popup = new WearableAlertBuilder(this)
                .SetMessageWithLinks(Resource.String.databaseFaulted, out var links, Resource.String.contactUsAction)
                .SetCancelable(false)
                .SetPositiveButton(Resource.String.ok, (_1, _2) =>
                {
                    DismissDatabaseFaultedPopupIf();
                    FinishAffinity();
                })
                .Create();

            popup.SetCanceledOnTouchOutside(false);

            prsLink = links[0];

            return popup;
        }

        /// <summary>
        /// The StorageSettingsRequested subscription made here is removed in
        /// DismissDatabaseFaultedPopupIf.
        /// </summary>
        FullScreenDialog CreateNotEnoughDiskSpaceDialog()
        {
            CheckUIThread();
            var dialog = new NotEnoughDiskSpaceDialog(this);
            dialog.StorageSettingsRequested += OnStorageSettingsRequested;
            return dialog;
        }

        void OnStorageSettingsRequested(object sender, EventArgs a)
        {
            CheckUIThread();
            // The sender check ignores events from a dialog that is no longer the current fault
            // popup. The internal storage settings screen opens as an external activity while this
            // task's activities are finished.
            if (sender == dbFaultedPopup)
            {
                StartExternalActivity(new Intent(global::Android.Provider.Settings.ActionInternalStorageSettings));
                FinishAffinity();
            }
        }

        protected AlertDialog ShowUnsupportedDevicePopup()
        {
            CheckUIThread();

            // Reuses the existing popup unless it was never built or its Java handle is gone; only
            // then is a new one created. The dashboard title is formatted into the message text.
            // OK finishes the task's activities, and the popup is returned to the caller.
            if (unsupportedDevicePopup == null || unsupportedDevicePopup.Handle == IntPtr.Zero)
            {
                unsupportedDevicePopup = new WearableAlertBuilder(this)
                   .SetCancelable(false)
                   .SetMessage(GetString(Resource.String.alert_message_unsupported_device, GetString(Resource.String.title_dashboard)))
                   .SetPositiveButton(Resource.String.ok, (s, a) => FinishAffinity())
                   .Create();

                unsupportedDevicePopup.SetCanceledOnTouchOutside(false);
            }

            ShowPopup(unsupportedDevicePopup, PopupManager<WearableApp>.Priority.Normal);
            return unsupportedDevicePopup;
        }

        protected void DismissUnsupportedDevicePopup()
        {
            CheckUIThread();

            // Clearing the field after Dismiss makes the next ShowUnsupportedDevicePopup build a
            // fresh dialog.
            if (unsupportedDevicePopup != null)
            {
                if (unsupportedDevicePopup.Handle != IntPtr.Zero) unsupportedDevicePopup.Dismiss();
                unsupportedDevicePopup = null;
            }
        }

        /// <summary>
        /// App switch/Back key triggered external navigation event receiver
        /// </summary>
        class ExternalNavigationClickListener : BroadcastReceiver
        {
            // Maps the external nav coming in with the corresponding method
            static readonly ReadOnlyDictionary<string, Action<WearableAppActivity>> ExternalNavActionMap =
                new ReadOnlyDictionary<string, Action<WearableAppActivity>>(new Dictionary<string, Action<WearableAppActivity>>
                {
                    { "com.caltavia.companionapp.ACTION_MOVE_TO_MESSAGES", (WearableAppActivity act) => act.SwitchToMessagesOnExternalNavigation() },
                    { "com.caltavia.companionapp.ACTION_MOVE_TO_REWARDS", (WearableAppActivity act) => act.SwitchToRewardsOnExternalNavigation() },
                    // Currently the external action comes from icebreaker push notifs, which is tied with HOT COLD section, so moving it into that screen
                    { "com.caltavia.companionapp.ACTION_MOVE_TO_HCMF", (WearableAppActivity act) => act.SwitchToMeterFinderOnExternalNavigation() },
                    { "com.caltavia.companionapp.ACTION_MOVE_TO_DASHBOARD", (WearableAppActivity act) => act.SwitchToDashboardOnExternalNavigation() }
                });

            /// <summary>
            /// The weak reference keeps a registered receiver from holding a destroyed activity
            /// alive; once the activity is collected, OnReceive returns without doing anything.
            /// </summary>
            readonly WeakReference<WearableAppActivity> wActivity;

            public ExternalNavigationClickListener(WearableAppActivity act)
                => wActivity = new WeakReference<WearableAppActivity>(act);

            public override void OnReceive(Context a, Intent intent)
            {
                if (!wActivity.TryGetTarget(out WearableAppActivity activity)) return;

                var app = activity.ApplicationContext as WearableApp;

                // Only the receiver whose activity type equals the app's LastTopActivityType acts,
                // so when several activities are registered only one responds. A non-empty action
                // found in the map, with external navigation enabled, runs its SwitchTo method;
                // for example ACTION_MOVE_TO_REWARDS calls SwitchToRewardsOnExternalNavigation.
                // Any other case, including an unknown or empty action or disabled navigation,
                // restores the last top activity instead.
                if (app != null && activity.GetType().Equals(app.LastTopActivityType))
                {
                    if (activity.ExternalNavigationEnabled &&
                        !string.IsNullOrEmpty(intent.Action) &&
                        ExternalNavActionMap.TryGetValue(intent.Action, out var action))
                    {
                        action(activity);
                    }
                    else
                    {
                        MoveToLastTopActivity(activity, app);
                    }
                }
            }

            /// <summary>
            /// Acts only when the activity lacks window focus. ClearTop together with SingleTop
            /// brings the existing instance of the last top activity to the front. Activities above
            /// it are cleared, and the existing instance receives the intent without being
            /// recreated.
            /// </summary>
            static void MoveToLastTopActivity(WearableAppActivity act, WearableApp app)
            {
                CaltaviaApp.CheckUIThread();

                // don't do this if the app is foregrounded - only if it's backgrounded
                if (!act.HasWindowFocus)
                {
                    var intent = new Intent(act, app.LastTopActivityType)
                        .AddFlags(ActivityFlags.ClearTop)
                        .AddFlags(ActivityFlags.SingleTop);
                    act.StartActivity(intent);
                }
            }
        }

        class CachedDataReceiver : BroadcastReceiver
        {
            /// <summary>
            /// Register and Unregister both find the activity through the weak reference; when it
            /// has been collected, both calls do nothing.
            /// </summary>
            readonly WeakReference<WearableAppActivity> wActivity;

            public CachedDataReceiver(WearableAppActivity act)
                => wActivity = new WeakReference<WearableAppActivity>(act);

            public void Register()
            {
                if (wActivity.TryGetTarget(out WearableAppActivity act))
                {
                    // The filter covers seven update actions; each one must also have a branch in
                    // OnReceive.
                    var intentFilter = new IntentFilter();
                    intentFilter.AddAction(Actions.UpdatePanelistData);
                    intentFilter.AddAction(Actions.UpdateAppOwnerData);
                    intentFilter.AddAction(Actions.UpdateHouseholdData);
                    intentFilter.AddAction(Actions.UpdateAuthPanelistData);
                    intentFilter.AddAction(Actions.UpdatePanelistContactInfo);
                    intentFilter.AddAction(Actions.UpdateUnreadNotificationsCount);
                    intentFilter.AddAction(Actions.UpdateNotificationsData);
                    LocalBroadcastManager.GetInstance(act.ApplicationContext).
                        RegisterReceiver(this, intentFilter);
                }
            }

            public void Unregister()
            {
                if (wActivity.TryGetTarget(out WearableAppActivity act))
                    LocalBroadcastManager.GetInstance(act.ApplicationContext).UnregisterReceiver(this);
            }

            public override void OnReceive(Context context, Intent intent)
            {
                if (!wActivity.TryGetTarget(out WearableAppActivity act)) return;

                // Each update action calls exactly one On...Updated callback on the activity. An
                // action not covered here throws NotSupportedException, which can only happen if
                // this chain and the filter in Register fall out of step.
                if (string.Equals(Actions.UpdatePanelistData, intent.Action))
                    act.OnPanelistProfileUpdated();
                else if (string.Equals(Actions.UpdateAppOwnerData, intent.Action))
                    act.OnAppOwnerProfileUpdated();
                else if (string.Equals(Actions.UpdateHouseholdData, intent.Action))
                    act.OnHouseholdProfileUpdated();
                else if (string.Equals(Actions.UpdateAuthPanelistData, intent.Action))
                    act.OnAuthorizedPanelistsUpdated();
                else if (string.Equals(Actions.UpdatePanelistContactInfo, intent.Action))
                    act.OnPanelistContactInfoUpdated();
                else if (string.Equals(Actions.UpdateUnreadNotificationsCount, intent.Action))
                    act.OnUnreadNotificationsCountUpdated();
                else if (string.Equals(Actions.UpdateNotificationsData, intent.Action))
                    act.OnNotificationsDataUpdated();
                else
                    throw new NotSupportedException();
            }
        }

        class GenericEventListener : BroadcastReceiver
        {
            readonly WeakReference<WearableAppActivity> wActivity;

            public GenericEventListener(WearableAppActivity act)
                => wActivity = new WeakReference<WearableAppActivity>(act);

            public override void OnReceive(Context context, Intent intent)
            {
                // Only the database-faulted action is handled, and only while the activity is
                // still alive.
                if (intent.Action == "com.caltavia.companionapp.ACTION_SHOW_DATABASE_FAULTED_ERROR" &&
                    wActivity.TryGetTarget(out WearableAppActivity act))
                {
                    // The integer extra is converted back to the enum. A missing extra defaults to
                    // Valid, which in ShowDatabaseFaultedPopupIf only dismisses a current popup.
                    // Enum.ToObject also accepts integers that have no named member; such a value
                    // reaches the default arm and shows nothing.
                    var type = (WearableApp.DatabaseIntegrityState)Enum.ToObject(
                        typeof(WearableApp.DatabaseIntegrityState),
                        intent.GetIntExtra("ExtraDatabaseIntegrityState",
                            Convert.ToInt32(WearableApp.DatabaseIntegrityState.Valid)));

                    act.ShowDatabaseFaultedPopupIf(type);
                }
            }
        }
    }
}

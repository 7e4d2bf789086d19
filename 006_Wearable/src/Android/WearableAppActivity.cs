/*
 * Makes sure the cached data a logged-in screen depends on is present before its UI starts, and
 * recovers when it is not. OnCreateLoggedIn registers a CachedDataReceiver and copies saved values
 * back into Intent extras. OnPostCreateLoggedIn then starts CheckCacheDataAndInitUI, which fetches
 * each missing required item in turn through LoadCacheData and the Fetch methods, all within one
 * shared sign-in time budget. A failure shows an error popup whose OK button opens the first
 * missing item's return intent or logs out. The required-data list, the viewed panelist id and the
 * remaining budget live in Intent extras, so every method reads the same state and it survives
 * recreation.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Dynamic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Microsoft.AppCenter.Analytics;
using static Wearable.Common.Settings;

using System.Net;
using Java.Lang;
using Caltavia.Android;
using Caltavia.Common;
using Wearable.Common;
using Activity = Android.App.Activity;

namespace Wearable.Android
{
    public abstract partial class WearableAppActivity : CaltaviaAppActivity<WearableApp>
    {
        /// <summary>
        /// Bundle keys for this part's saved state. OnSaveInstanceStateLoggedIn writes them, and
        /// OnCreateLoggedIn and OnRestoreInstanceStateLoggedIn read them back.
        /// </summary>
        private static readonly string StateCantLoadDataPopupId      = Common.Utils.ComposeClasslessFieldName<Guid>(nameof(cantLoadDataPopupId));
        private static readonly string StateCantLoadDataType         = Common.Utils.ComposeClasslessFieldName<RecoveryCacheDataType>(nameof(cantLoadDataType));
        private static readonly string StateSignInTimeLeft           = Common.Utils.ComposeClassFieldName(nameof(WearableAppActivity), nameof(SignInTimeLeft));
        private static readonly string StateRequiredCacheData        = Common.Utils.ComposeClassFieldName(nameof(WearableAppActivity), "ExtraRequiredCacheData");
        private static readonly string StateViewedPanelistId         = Common.Utils.ComposeClassFieldName(nameof(WearableAppActivity), "ExtraViewedPanelistId");
        private                  AlertDialog confirmLogoutPopup      = null;
        /// <summary>
        /// Id of the cant-load-data popup now shown, or Guid.Empty when there is none. The OK
        /// handler ignores a click whose id does not match, and the id is saved so a recreated
        /// popup keeps it.
        /// </summary>
        private                  Guid cantLoadDataPopupId            = Guid.Empty;
        /// <summary>
        /// Cache type whose load failed, or null. The loading loop stops when it reaches this type,
        /// and ShowCantLoadDataErrorPopup compares against it to decide whether the popup must be
        /// rebuilt.
        /// </summary>
        private                  RecoveryCacheDataType? cantLoadDataType;
        private                  CachedDataReceiver cachedDataReceiver = null;
        private                  AlertDialog cantLoadDataErrorPopup  = null;

        /// <summary>
        /// Maps each cache type to the message of its cant-load popup. All four profile types share
        /// one message, and both notification types share another. ShowCantLoadDataErrorPopup
        /// indexes this map directly, so a type with no entry here would throw
        /// KeyNotFoundException.
        /// </summary>
        private static readonly ReadOnlyDictionary<RecoveryCacheDataType, int> CacheDataMessageResIds =
            new ReadOnlyDictionary<RecoveryCacheDataType, int>(new Dictionary<RecoveryCacheDataType, int>(7)
            {
                { RecoveryCacheDataType.AppOwnerProfile           , Resource.String.error_no_profile_data  },
                { RecoveryCacheDataType.ViewedPanelistProfile     , Resource.String.error_no_profile_data  },
                { RecoveryCacheDataType.HouseholdProfile          , Resource.String.error_no_profile_data  },
                { RecoveryCacheDataType.PanelistContactInfo       , Resource.String.error_no_profile_data  },
                { RecoveryCacheDataType.TravelPlans               , Resource.String.error_no_travel_data   },
                { RecoveryCacheDataType.Notifications             , Resource.String.error_no_notifications },
                { RecoveryCacheDataType.UnreadNotificationsCount  , Resource.String.error_no_notifications }
            });

        /// <summary>
        /// Contact-us span inside the cant-load popup. Its click handler is attached only while the
        /// activity is resumed: in OnResumeLoggedIn, or at creation if already resumed. It is
        /// detached on pause or before the span is replaced, which keeps attach and detach
        /// balanced.
        /// </summary>
        private ClickableTextSpan    contactUsLink = null;

        /// <summary>
        /// Cancelled on pause and disposed on destroy, so the version-check loop started by resume
        /// or OnCacheDataLoaded does not outlive the visible screen.
        /// </summary>
        private CancellationTokenSource checkAppUpdateCts = null;
        /// <summary>
        /// Set only by OnCacheDataLoaded. OnResumeLoggedIn restarts the version check only once
        /// this is true.
        /// </summary>
        private bool                    isCacheDataLoaded = false;

        /// <summary>
        /// Bundle keys built from the class name and each key's own field name.
        /// </summary>
        private static readonly string SessionExpiredPopupShownState    = Common.Utils.ComposeClassFieldName(nameof(WearableAppActivity), nameof(SessionExpiredPopupShownState   ));
        private static readonly string EchoCallsResultState             = Common.Utils.ComposeClassFieldName(nameof(WearableAppActivity), nameof(EchoCallsResultState            ));
        private static readonly string CantConnectToServerPopupIdState  = Common.Utils.ComposeClassFieldName(nameof(WearableAppActivity), nameof(CantConnectToServerPopupIdState ));
        private static readonly string TempNetworkErrorPopupIdState     = Common.Utils.ComposeClassFieldName(nameof(WearableAppActivity), nameof(TempNetworkErrorPopupIdState    ));
        private static readonly string StateLoginDestinationActivity    = Common.Utils.ComposeClassFieldName(nameof(WearableAppActivity), nameof(StateLoginDestinationActivity   ));
        private static readonly string StateUnsupportedDevicePopupShown = Common.Utils.ComposeClassFieldName(nameof(WearableAppActivity), nameof(StateUnsupportedDevicePopupShown));

        private          Lazy<LayoutInflater> lightModeLayoutInflater;

        private          TaskCompletionSource<Language> selectedLanguageTCS;

        private          AlertDialog languagePopup      = null;
        private          View        waitingPopupView   = null;
        private          AlertDialog waitingPopup       = null;
        private          int         waitingPopupRefCount = 0;
        private          AlertDialog sessionExpiredPopup      = null;
        private          AlertDialog cantConnectToServerPopup = null;
        private          ClickableTextSpan cantConnectToServerPopupContactUsLink = null;
        private          AlertDialog tempNetworkErrorPopup    = null;
        private          ClickableTextSpan tempNetworkErrorPopupLink             = null;
        private          AlertDialog setPasswordLengthLimitExceededPopup         = null;
        private          ExternalNavigationClickListener extNavClickListener     = null;
        private          AlertDialog secureStorageIoFailurePopup                 = null;
        private          GenericEventListener genericEventListener               = null;
        private          Dialog dbFaultedPopup                                   = null;
        private          ClickableTextSpan dbFaultedPrsLink                      = null;
        private          AlertDialog unsupportedDevicePopup                      = null;
        private          Guid cantConnectToServerPopupId                         = Guid.Empty;
        private          Guid tempNetworkErrorPopupId                            = Guid.Empty;

        /// <summary>
        /// Priority of the screen's ordinary popups, shown in the order they come.
        /// </summary>
        protected const PopupManager<WearableApp>.Priority DefaultPopupShowPriority = PopupManager<WearableApp>.Priority.Normal;
        protected const int HighPriorityPopup = (int)PopupManager<WearableApp>.Priority.High;

        protected        abstract WearableAppTrace.Screen                                      ScreenId                    { get; }

        /// <summary>
        /// A missing IsAdmin extra reads as false, so a screen that is not logged in is never
        /// treated as an admin.
        /// </summary>
        protected          bool IsLoggedInAsAdmin    => Intent.GetBooleanExtra(Extras.IsAdmin              , false         );

        /// <summary>
        /// Login is judged by whether the IsAdmin extra is present, not by its value, so a
        /// non-admin login (IsAdmin=false) still counts as logged in.
        /// </summary>
        protected          bool IsLoggedIn => Intent.HasExtra(Extras.IsAdmin);

        /// <summary>
        /// Remaining sign-in budget, stored in the Intent as whole milliseconds. With no extra it
        /// is zero, so the watchdog in CheckCacheDataAndInitUI is already complete and any load not
        /// finished synchronously counts as timed out.
        /// </summary>
        protected TimeSpan SignInTimeLeft
        {
            get => TimeSpan.FromMilliseconds(Intent.GetLongExtra(Extras.SignInTimeLeft, 0));
            // Convert.ToInt64 rounds the double to the nearest long, for example 1500.6 ms becomes
            // 1501.
            set => Intent.PutExtra(Extras.SignInTimeLeft, Convert.ToInt64(value.TotalMilliseconds));
        }


        private void OnCreateLoggedIn(Bundle savedInstanceState)
        {
            // The receiver gets this activity. It is registered here and unregistered in
            // OnDestroyLoggedIn.
            cachedDataReceiver = new CachedDataReceiver(this);

            cachedDataReceiver.Register();

            if (savedInstanceState != null)
            {   // Retrieve replicated in the manifest 'launchMode="singleInstance"' effects
                SignInTimeLeft = TimeSpan.FromMilliseconds(savedInstanceState.GetLong(StateSignInTimeLeft));
                // When the saved array is null, the extra is removed rather than kept, so a list
                // from the launching Intent does not come back after recreation.
                var requiredCacheData = savedInstanceState.GetParcelableArray(StateRequiredCacheData);
                if (requiredCacheData != null)
                    Intent.PutExtra(Extras.RequiredCacheData, requiredCacheData);
                else
                    Intent.RemoveExtra(Extras.RequiredCacheData);

                // Written even when the saved value is null, so the Intent always matches the
                // saved viewed-panelist id.
                Intent.PutExtra(Extras.ViewedPanelistId, savedInstanceState.GetString(StateViewedPanelistId));
            }
        }


        private void OnDestroyLoggedIn()
        {
            // Pairs with Register in OnCreateLoggedIn.
            cachedDataReceiver.Unregister();
            checkAppUpdateCts?.Dispose();
        }


        private void OnPostCreateLoggedIn(Bundle savedInstanceState)
        {
            // The returned task is not awaited, so post-create returns while the loading continues
            // asynchronously on the UI thread.
            CheckCacheDataAndInitUI(savedInstanceState);
        }


        private void OnResumeLoggedIn()
        {
            if (contactUsLink != null)
                contactUsLink.Click += OnContactUsClicked;

            // Before the data is loaded, OnCacheDataLoaded starts the loop instead.
            if (isCacheDataLoaded)
                CheckAvailableVersionLoop();
        }


        private void OnPauseLoggedIn()
        {
            if (contactUsLink != null)
                contactUsLink.Click -= OnContactUsClicked;

            // Stops the version-check loop while paused. OnResumeLoggedIn starts it again.
            checkAppUpdateCts?.Cancel();
        }

        private void OnSaveInstanceStateLoggedIn(Bundle outState)
        {
            // The Guid is stored as its 16 bytes. The type is stored only when set, so on restore
            // ContainsKey tells the two cases apart.
            outState.PutByteArray(StateCantLoadDataPopupId, cantLoadDataPopupId.ToByteArray());
            if (cantLoadDataType.HasValue)
                outState.PutInt(StateCantLoadDataType, Convert.ToInt32(cantLoadDataType.Value));

            // Saves the remaining budget, so a recreated screen continues with what is left rather
            // than the full time.
            outState.PutLong(StateSignInTimeLeft, Convert.ToInt64(SignInTimeLeft.TotalMilliseconds));
            outState.PutParcelableArray(StateRequiredCacheData, Intent.GetParcelableArrayExtra(Extras.RequiredCacheData));
            outState.PutString(StateViewedPanelistId, Intent.GetStringExtra(Extras.ViewedPanelistId));
        }


        private void OnRestoreInstanceStateLoggedIn(Bundle savedInstanceState)
        {
            base.OnRestoreInstanceState(savedInstanceState);
            // Restored even when no popup was shown, in which case it is Guid.Empty again.
            cantLoadDataPopupId = new Guid(savedInstanceState.GetByteArray(StateCantLoadDataPopupId));
            if (savedInstanceState.ContainsKey(StateCantLoadDataType))
            {
               cantLoadDataType = (RecoveryCacheDataType)System.Enum.ToObject(typeof(RecoveryCacheDataType), savedInstanceState.GetInt(StateCantLoadDataType));
               // After recreation the popup field is null, so ShowCantLoadDataErrorPopup builds a
               // new popup. Because the restored id is not Empty, it reuses that id instead of
               // making a new one.
               cantLoadDataPopupId = ShowCantLoadDataErrorPopup(cantLoadDataType.Value);
            }
            else
                cantLoadDataType = null;
        }
        
        /// <summary>
        /// Intent to use when cache recovery fails. A finishing activity returns its ReturnIntent
        /// extra. A logged-in one returns an intent that relaunches this same activity class with
        /// ClearTop and SingleTop, bringing the existing instance forward and closing the
        /// activities above it. Otherwise it returns null.
        /// </summary>
        protected virtual Intent GetCacheRecoveryFailReturnIntent()
        {
            if (IsFinishing)
                return Intent.GetParcelableExtra(Extras.ReturnIntent) as Intent;

            if (IsLoggedIn)
            {
                // http://stackoverflow.com/questions/6217378/android-start-activity-then-finish-and-clear-all-history/7594683#7594683
                return new Intent(this, GetType())
                          .AddFlags(ActivityFlags.ClearTop)
                          .AddFlags(ActivityFlags.SingleTop);
            }
            return null;
        }

        /// <summary>
        /// Returns false without navigating when not logged in or when WaitForResumedStateAsync
        /// reports false. Otherwise it sends the Logout action and returns true. For example, an
        /// admin with forceAdminLogout false goes to LoginSuccessfulActivity, while a
        /// session-expired logout passes true and goes to LoginActivity.
        /// </summary>
        protected async ValueTask<bool> Logout(bool forceAdminLogout = false)
        {
            CheckUIThread();

            if (!IsLoggedIn || !await WaitForResumedStateAsync())
                return false;

            var intent = new Intent(Actions.Logout)
                             .AddFlags(ActivityFlags.ClearTop)
                             .AddFlags(ActivityFlags.SingleTop);

            if (forceAdminLogout || !IsLoggedInAsAdmin)
                intent.SetClass(this, typeof(LoginActivity));
            else
                intent.SetClass(this, typeof(LoginSuccessfulActivity));

            StartActivity(intent);

            return true;
        }

        protected void ShowLogoutConfirmation()
        {   
            CheckUIThread();

            if (!IsLoggedIn)
                return;

            // Reuses the dialog unless it was never built or its Java peer handle is gone.
            if (confirmLogoutPopup == null || confirmLogoutPopup.Handle == IntPtr.Zero)
            {
                confirmLogoutPopup = new WearableAlertBuilder(this).SetTitle(Resource.String.popup_confirm_logout_title)
                                                                   .SetMessage(Resource.String.popup_confirm_logout_text)
                                                                   .SetCancelable(false)
                                                                   .SetNegativeButton(Resource.String.popup_cancel_btn, (s, a) => {})
                                                                   .SetPositiveButton(Resource.String.popup_logout_btn, (s, a) => { Logout(); })
                                                                   .Create();
                confirmLogoutPopup.SetCanceledOnTouchOutside(false);
            }

            ShowPopup(confirmLogoutPopup, DefaultPopupShowPriority);
        }


        /// <summary>
        /// Loads every missing required cache item in list order until one fails or the watchdog
        /// fires. On failure it sets cantLoadDataType and cantLoadDataPopupId and shows the
        /// matching popup. Only when nothing failed does it call OnCacheDataLoaded. Must run on the
        /// UI thread.
        /// </summary>
        private async Task CheckCacheDataAndInitUI(Bundle savedInstanceState)
        {
            CheckUIThread();

            bool initUI = true;
            CancellationTokenSource loadCts = null;

            // Keeps only the required entries that are not cached yet. Every element of the extra
            // must be a RecoveryCacheDataInfo, because a null from the cast would throw on
            // point.Type.
            var cacheData = Intent.GetParcelableArrayExtra(Extras.RequiredCacheData)?.Select(point => point as RecoveryCacheDataInfo)
                                                                                     ?.Where(point => !CheckCacheData(point.Type))
                                                                                     ?.ToArray();
            // With nothing missing, or no extra at all, initUI stays true and OnCacheDataLoaded
            // runs at once.
            if (cacheData?.Any() == true)
            {   loadCts = new CancellationTokenSource();
                // One watchdog covers all the loads, not each one. With a 30 s budget, if the
                // first load takes 20 s the next has about 10 s left.
                var watchdogTask = Task.Delay(SignInTimeLeft, loadCts.Token);
                ShowWaitingAnimation(false, Resource.String.common_loadingMessage);
                // ReSharper disable once LoopCanBeConvertedToQuery
                foreach (var cacheDataPoint in cacheData)
                {   
                    // Stops at a type that has already failed, for example one restored from saved
                    // state, instead of fetching it again while its popup is shown.
                    if (cantLoadDataType == cacheDataPoint.Type)
                        break;

                    // Checked again because earlier awaited loads can change the cached state.
                    if (CheckCacheData(cacheDataPoint.Type))
                        continue;

                    var loadTask = LoadCacheData(cacheDataPoint.Type, loadCts.Token);

                    // When the watchdog wins, the load keeps running until loadCts is cancelled
                    // after the loop.
                    var task = await Task.WhenAny(loadTask, watchdogTask);

                    if (task == watchdogTask)
                    {   
                        initUI = false;
                        TraceLogDB.AddUITrace(UIScreenId, CaltaviaAppTrace.ScreenEvent.StateChanged2, "sign in timed out");
                        cantLoadDataType = cacheDataPoint.Type;
                        var echoResult = Intent.GetIntegerArrayListExtra(Extras.SignInEchoCallsResult);
                        // Any echo code that is missing or not 200 shows the try-later error. For
                        // example [200, 503] gives error_try_login_later, while [200, 200] or no
                        // echo extra gives the cant-connect popup.
                        if (echoResult?.Any(code => code == null || code.IntValue() != (int)HttpStatusCode.OK) == true)
                            cantLoadDataPopupId = ShowErrorPopup(Resource.String.error_try_login_later);
                        else
                            cantLoadDataPopupId = ShowCantConnectToServerPopup();

                        break;
                    }

                    // Reached only when the load finished first, so it is faulted or cancelled
                    // here. An exception from a Fetch method other than SessionExpiredException
                    // ends up as this generic popup.
                    if (!loadTask.IsCompletedSuccessfully)
                    {   
                        initUI = false;
                        cantLoadDataPopupId = ShowCantLoadDataErrorPopup(cacheDataPoint.Type);
                        cantLoadDataType = cacheDataPoint.Type;

                        break;
                    }

                    switch (loadTask.Result)
                    {
                        case CachedDataLoadStatus.Success:
                            initUI = true;
                            break;

                        case CachedDataLoadStatus.GenericFailure:
                            initUI = false;
                            cantLoadDataPopupId = ShowCantLoadDataErrorPopup(cacheDataPoint.Type);
                            cantLoadDataType = cacheDataPoint.Type;
                            break;

                        case CachedDataLoadStatus.BackendDown:
                            initUI = false;
                            cantLoadDataPopupId = ShowErrorPopup(Resource.String.error_no_network_try_later);
                            cantLoadDataType = cacheDataPoint.Type;
                            break;

                        // Sets neither cantLoadDataType nor a popup id. The session-expired
                        // popup's confirmation performs a forced logout instead.
                        case CachedDataLoadStatus.SessionExpired:
                            initUI = false;
                            ShowSessionExpiredPopup();
                            break;

                        case CachedDataLoadStatus.WrongEquipment:
                            initUI = false;
                            cantLoadDataPopupId = ShowErrorPopup(Resource.String.error_no_network_login);
                            cantLoadDataType = cacheDataPoint.Type;
                            break;

                        default:    throw new NotImplementedException();
                    }

                    if (!initUI)
                        break;
                }

                // Ends the watchdog delay and any load still running after a timeout.
                loadCts.Cancel();
                HideWaitingAnimation(false);
            }

            if (initUI)
                OnCacheDataLoaded(savedInstanceState);

            loadCts?.Dispose();
        }


        private void OnSessionExpiredPopupConfirmedLoggedIn()
        {   
            CheckUIThread();

            // Forced, so even an admin is sent to LoginActivity.
            Logout(true);
        }


        /// <summary>
        /// Shows the cant-load popup for type and returns its id. An existing non-empty id is kept,
        /// so a restored popup keeps the id that was saved. The dialog is rebuilt when it is
        /// missing, its handle is gone, or cantLoadDataType differs from type (a null
        /// cantLoadDataType always differs). The callers set cantLoadDataType only after this call
        /// returns.
        /// </summary>
        private Guid ShowCantLoadDataErrorPopup(RecoveryCacheDataType type)
        {   
            CheckUIThread();

            if (cantLoadDataPopupId == Guid.Empty)
                cantLoadDataPopupId = Guid.NewGuid();

            if (cantLoadDataErrorPopup == null || cantLoadDataErrorPopup.Handle == IntPtr.Zero || !cantLoadDataType.Equals(type))
            {   
                if (cantLoadDataErrorPopup != null && cantLoadDataErrorPopup.Handle != IntPtr.Zero)
                    cantLoadDataErrorPopup.Dismiss();

                // The handler moves from the old span to the new one, so the old span is not left
                // holding it.
                if (contactUsLink != null)
                    contactUsLink.Click -= OnContactUsClicked;

                cantLoadDataErrorPopup = new WearableAlertBuilder(this).SetMessageWithLinks(CacheDataMessageResIds[type], out var links, Resource.String.link_contactus)
                                                                       .SetCancelable(false)
                                                                       .SetPositiveButton(Resource.String.popup_ok_btn, (_1,_2) => OnErrorPopupOkLoggedInClicked(cantLoadDataPopupId, string.Empty))
                                                                       .Create();

                cantLoadDataErrorPopup.SetCanceledOnTouchOutside(false);

                // SetMessageWithLinks is given one link resource, so the first span is the
                // contact-us link.
                contactUsLink = links[0];
                if (IsResumed)
                    contactUsLink.Click += OnContactUsClicked;
            }

            ShowPopup(cantLoadDataErrorPopup, DefaultPopupShowPriority);

            return cantLoadDataPopupId;
        }

        /// <summary>
        /// Reports whether the item for type is already cached. A cached viewed profile counts only
        /// when no viewed id is requested or the ids match. For example, requested "A" with cached
        /// "B" returns false and forces a fetch. An unknown type throws.
        /// </summary>
        private bool CheckCacheData(RecoveryCacheDataType type)
        {
            switch (type)
            {
                case RecoveryCacheDataType.AppOwnerProfile:
                    return AppOwnerProfile != null;

                case RecoveryCacheDataType.ViewedPanelistProfile:
                    return PanelistProfile != null && (string.IsNullOrEmpty(Intent.GetStringExtra(Extras.ViewedPanelistId)) ||
                                                       string.Equals(Intent.GetStringExtra(Extras.ViewedPanelistId), PanelistProfile.PanelistId));

                case RecoveryCacheDataType.HouseholdProfile:
                    return HouseholdProfile != null;

                case RecoveryCacheDataType.PanelistContactInfo:
                    return PanelistContactInfo != null;

                case RecoveryCacheDataType.TravelPlans:
                    return TravelPlans != null;

                case RecoveryCacheDataType.Notifications:
                    return NotificationLoader != null && 
                           NotificationLoader.IsInitialized;

                case RecoveryCacheDataType.UnreadNotificationsCount:
                    return UnreadNotificationsCount.HasValue;

                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Appends type to the required list with the current ReturnIntent extra. A type already in
        /// the list is left as it is, with its original return intent. The array is written back
        /// into the Intent, because editing the list does not change the extra.
        /// </summary>
        protected void AddRequiredCacheDataType(RecoveryCacheDataType type)
        {
            CheckUIThread();

            var cacheData = Intent.GetParcelableArrayExtra(Extras.RequiredCacheData)?.Select(point => point as RecoveryCacheDataInfo)?.ToList();
            if (cacheData == null)
                cacheData = new List<RecoveryCacheDataInfo> { new RecoveryCacheDataInfo(type, Intent.GetParcelableExtra(Extras.ReturnIntent) as Intent) };
            else if (!cacheData.Any(point => point.Type == type))
                cacheData.Add(new RecoveryCacheDataInfo(type, Intent.GetParcelableExtra(Extras.ReturnIntent) as Intent));
            else
                return;

            Intent.PutExtra(Extras.RequiredCacheData, cacheData.ToArray());
        }

        /// <summary>
        /// Unlike the other readers, this one casts directly, so an element of another type throws
        /// InvalidCastException. When the last entry is removed the extra itself is dropped, so
        /// readers see null rather than an empty array.
        /// </summary>
        protected void RemoveRequiredCacheDataType(RecoveryCacheDataType type)
        {
            CheckUIThread();
            var cacheData = Intent.GetParcelableArrayExtra(Extras.RequiredCacheData)?.Select(point => (RecoveryCacheDataInfo)point)?.ToList();
            // An absent extra gives a null list, which counts as 0 removed, so nothing is written.
            if ((cacheData?.RemoveAll(point => point.Type == type) ?? 0) > 0)
            {
                if (cacheData.Any())
                    Intent.PutExtra(Extras.RequiredCacheData, cacheData.ToArray());
                else
                    Intent.RemoveExtra(Extras.RequiredCacheData);
            }
        }


        /// <summary>
        /// Runs once all required data is present. It resets the budget to the maximum for the next
        /// recovery and marks the data as loaded. An override that skips this base call leaves
        /// isCacheDataLoaded false, so the version check never starts.
        /// </summary>
        protected virtual void OnCacheDataLoaded(Bundle savedInstanceState)
        {   
            CheckUIThread();

            SignInTimeLeft = Wearable.Common.Auth.MaxSignInProcessTime;

            isCacheDataLoaded = true;

            if (IsResumed)
                CheckAvailableVersionLoop();
        }


        /// <summary>
        /// Clears the popup id first, so a second click is ignored. With no failed type it logs
        /// out. Otherwise it goes to the return intent of the first required entry still missing,
        /// which need not be the failed one, and logs out if that entry has no return intent.
        /// </summary>
        private void OnErrorPopupOkLoggedInClicked(Guid popupId, string link)
        {   
            if (popupId != cantLoadDataPopupId)
                return;
            
            cantLoadDataPopupId = Guid.Empty;

            if (cantLoadDataType == null)
            {
                Logout();
            }
            else
            {
                // For example, with [AppOwnerProfile cached, TravelPlans missing with return Y],
                // this picks TravelPlans and starts Y.
                var cacheDataPoint = Intent.GetParcelableArrayExtra(Extras.RequiredCacheData)?.Select(point => point as RecoveryCacheDataInfo)
                                                                                              ?.FirstOrDefault(point => !CheckCacheData(point.Type));
                cantLoadDataType = null;

                if (cacheDataPoint?.ReturnIntent == null)
                    Logout();
                else
                    StartActivity(cacheDataPoint?.ReturnIntent);
            }
        }

        /// <summary>
        /// Chooses the fetch for type. Only the viewed profile needs an argument beyond the token,
        /// which is the requested panelist id from the Intent.
        /// </summary>
        private async Task<CachedDataLoadStatus> LoadCacheData(RecoveryCacheDataType type, CancellationToken ct)
        {   
            CheckUIThread();

            switch (type)
            {   
                case RecoveryCacheDataType.AppOwnerProfile:
                    return await FetchPanelistProfile(ct);

                case RecoveryCacheDataType.HouseholdProfile:
                    return await FetchHouseholdProfile(ct);

                case RecoveryCacheDataType.PanelistContactInfo:
                    return await FetchPanelistContactInfo(ct);

                case RecoveryCacheDataType.ViewedPanelistProfile:
                    return await FetchViewedPanelistProfile(Intent.GetStringExtra(Extras.ViewedPanelistId), ct);

                case RecoveryCacheDataType.TravelPlans:
                    return await FetchTravelPlans(ct);

                case RecoveryCacheDataType.Notifications:
                    return await FetchNotifications(ct);

                case RecoveryCacheDataType.UnreadNotificationsCount:
                    return await FetchUnreadNotificationsCount(ct);

                default:
                    throw new NotImplementedException();
            }
        }
        
        /// <summary>
        /// Both overloads forward to the application's RefreshTokenAndExecute, which calls
        /// continueWith with the token and the panel API host name (and one more string in the
        /// second overload).
        /// </summary>
        protected async Task<T> RefreshTokenAndExecute<T>(Func<string, string, Task<T>> continueWith) =>
            await (ApplicationContext as WearableApp).RefreshTokenAndExecute(continueWith);

        protected async Task<T> RefreshTokenAndExecute<T>(Func<string, string, string, Task<T>> continueWith) =>
            await (ApplicationContext as WearableApp).RefreshTokenAndExecute(continueWith);

        /// <summary>
        /// Requests the household profile. An admin sends the current PanelistProfile's
        /// HouseholdId, or an empty string if it has none; anyone else sends no id. Cancellation
        /// returns null, and other exceptions propagate.
        /// </summary>
        private async Task<HouseholdProfileResponse> GetPanelistProfiles(CancellationToken ct)
        {
            try
            {
                var response = await RefreshTokenAndExecute(async (token, panelApiHostName) =>
                {
                    string hhProfileUrl = await LookupFuncApiUrl(panelApiHostName, AuthUtils.GetHouseholdProfileUrl);

                    return IsLoggedInAsAdmin
                               ? await HttpClient.GetHouseholdProfile(hhProfileUrl, token,
                                                                      new HouseholdProfileRequest { HouseholdId = PanelistProfile.HouseholdId ?? string.Empty }, ct, 2)
                               : await HttpClient.GetHouseholdProfile(hhProfileUrl, token, ct, 2);
                });

                // Records the server time and the echo result before returning, including for a
                // non-OK response.
                SetRealDateTimeProviderFromHttpResponseIf(response);
                AddEchoCallResultExtra(response);

                return response;
            }
            catch (OperationCanceledException)
            {
                return null;
            }
        }

        /// <summary>
        /// Fetches the full profile for one household member and sends the stored InstallationId as
        /// DeviceId. It copies the household entry's ProfileIcon onto the returned body.
        /// Cancellation returns null. Unlike GetPanelistProfiles, it does not record an echo
        /// result.
        /// </summary>
        protected async Task<PanelistProfileResponse> GetProfileFromHouseholdProfile(ReadOnlyHouseholdPanelistProfile hhProfile, CancellationToken ct = default)
        {
            var       appInstallId =  (await PersistentSettings.GetGuidAsync("InstallationId")).ToString();
            PanelistProfileResponse response;
            try
            {
                response = await RefreshTokenAndExecute(async (token, panelApiHostName) =>
                {
                    HttpClient httpClient = HttpClient;
                    string     profileUrl = await LookupFuncApiUrl(panelApiHostName, AuthUtils.GetProfileUrl);

                    return
                        await httpClient
                                      .GetPanelistProfile(profileUrl, token, new PanelistProfileRequest { PanelistId = hhProfile.PanelistId, DeviceId = appInstallId }, ct, 2);
                });

                SetRealDateTimeProviderFromHttpResponseIf(response);
            }
            catch (OperationCanceledException)
            {
                return null;
            }

            var pp = response?.Body;

            if (pp != null)
                pp.ProfileIcon = hhProfile.ProfileIcon;

            return response;
        }

        /// <summary>
        /// Loads the household's travel plans into TravelPlans, each trip's members in household
        /// order. A 301 from the server is reported as the backend being down, like
        /// FetchNotifications does.
        /// </summary>
        protected async Task<CachedDataLoadStatus> FetchTravelPlans(CancellationToken ct = default)
        {
            CheckUIThread();

            try
            {
                var response = await RefreshTokenAndExecute(async (token, panelApiHostName) =>
                {
                    string url = await LookupFuncApiUrl(panelApiHostName, AuthUtils.GetAwayFromHomeUrl);
                    return await HttpClient.GetAwayFromHomeInfo(url, token, ct);
                });

                SetRealDateTimeProviderFromHttpResponseIf(response);
                AddEchoCallResultExtra(response);

                // Only an OK response replaces TravelPlans. A missing body or payload list gives
                // an empty plan list, not a failure.
                if (response?.StatusCode == HttpStatusCode.OK)
                {
                    TravelPlans = Common.Utils.ConvertTravelPlanList(response.Body?.Payloads ?? new List<GetAwayFromHomeRecord>(),
                        new TravelPlanBaseActivity.PanelistIdComparer(ApplicationContext as WearableApp)).AsReadOnly();
                    return CachedDataLoadStatus.Success;
                }

                // A null response also gives GenericFailure.
                return response?.ErrorCode == (int)HttpStatusCode.MovedPermanently ? CachedDataLoadStatus.BackendDown : CachedDataLoadStatus.GenericFailure;
            }
            catch (SessionExpiredException)
            {
                return CachedDataLoadStatus.SessionExpired;
            }
        }

        /// <summary>
        /// Asks the server how many of the panelist's notifications are unread and keeps the count
        /// in UnreadNotificationsCount. A 301 from the server is reported as the backend being down.
        /// </summary>
        protected async Task<CachedDataLoadStatus> FetchUnreadNotificationsCount(CancellationToken ct = default)
        {
            CheckUIThread();

            try
            {
                // Prefers the viewed panelist's id and falls back to the app owner's. It is null
                // if neither profile is cached.
                string panelistId = PanelistProfile?.PanelistId ?? AppOwnerProfile?.PanelistId;
                var response = await RefreshTokenAndExecute(async (token, panelApiHostName) =>
                {
                    string url = await LookupFuncApiUrl(panelApiHostName, AuthUtils.GetNotificationsUrl);
                    return await HttpClient.GetUnreadNotificationsCount(url, token, new GetNotificationsUrlRequest
                    {
                        Action = GetNotificationsUrlRequest.ActionCount,
                        IsRead = false,
                        PanelistId = panelistId
                    }, ct);
                });

                SetRealDateTimeProviderFromHttpResponseIf(response);
                AddEchoCallResultExtra(response);

                // An OK response without a body still counts as GenericFailure.
                if (response?.StatusCode == HttpStatusCode.OK && response.Body != null)
                {
                    UnreadNotificationsCount = response.Body.UnreadCount;
                    return CachedDataLoadStatus.Success;
                }

                return response?.ErrorCode == (int)HttpStatusCode.MovedPermanently ? CachedDataLoadStatus.BackendDown : CachedDataLoadStatus.GenericFailure;
            }
            catch (SessionExpiredException)
            {
                return CachedDataLoadStatus.SessionExpired;
            }
        }

        /// <summary>
        /// Delegates to the application's FetchNotifications, and returns GenericFailure without a
        /// request when the application context is not a WearableApp. Success follows the returned
        /// flag, not the status code. A failure with error code 301 reports BackendDown.
        /// </summary>
        protected async Task<CachedDataLoadStatus> FetchNotifications(CancellationToken ct = default)
        {
            CheckUIThread();

            if (!(ApplicationContext is WearableApp app))
                return CachedDataLoadStatus.GenericFailure;

            try
            {
                (bool Success, PanelHttpResponse ServerResponse) =
                    await app.FetchNotifications(ct, false);

                // Records the echo result even when the fetch failed.
                AddEchoCallResultExtra(ServerResponse);

                return Success ? CachedDataLoadStatus.Success :
                       ServerResponse?.ErrorCode == (int)HttpStatusCode.MovedPermanently ? CachedDataLoadStatus.BackendDown : CachedDataLoadStatus.GenericFailure;

            }
            catch (SessionExpiredException)
            {
                return CachedDataLoadStatus.SessionExpired;
            }
        }
    }
}

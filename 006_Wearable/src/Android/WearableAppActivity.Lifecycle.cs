/*
 * Base-activity lifecycle and shared-data code. Most properties forward to the WearableApp
 * application object, so profiles, caches and counts are shared by every activity of this class
 * and outlive a recreated activity. OnCreate restores popups and popup ids from the saved bundle,
 * builds the language dialog, prepares a light-mode inflater and registers local broadcast
 * receivers, which OnDestroy unregisters. OnResume and OnPause attach and detach contact-link
 * click handlers in pairs. Each Fetch method returns the cached value when one is present.
 * Otherwise it calls the server through RefreshTokenAndExecute and LookupFuncApiUrl inside
 * CallAndHandleNetworkErrors, stores the result on the app and raises the matching virtual
 * On...Updated hook.
 */
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.LocalBroadcastManager.Content;
using Newtonsoft.Json;
using Caltavia.Android;
using Caltavia.Common;
using System;
using System.Net;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Utils.Common;
using Wearable.Common;
using static Wearable.Common.Settings;
using AndroidX.AppCompat.App;
using static Wearable.Common.Utils;
using Uri = System.Uri;
using AlertDialog = Android.App.AlertDialog;
using Android.OS;
using Google.Android.Material.BottomNavigation;

namespace Wearable.Android
{
	public abstract partial class WearableAppActivity : CaltaviaAppActivity<WearableApp>
	{
		/// <summary>
		/// Sealed, so subclasses choose their trace id by setting ScreenId; the value is its
		/// integer conversion.
		/// </summary>
		public sealed override int UIScreenId => Convert.ToInt32(ScreenId);
		protected AndroidX.AppCompat.Widget.Toolbar ActionBar { get; private set; }
		protected BottomNavigationView NavigationBar { get; private set; }

		/// <summary>
		/// Like the other forwarders below, the null-forgiving cast throws NullReferenceException
		/// if the application context is not a WearableApp. A value set from one activity is read
		/// by all the others.
		/// </summary>
		public ReadOnlyPanelistProfile PanelistProfile
		{
			get => (ApplicationContext as WearableApp)!.PanelistProfile;
			set => (ApplicationContext as WearableApp)!.PanelistProfile = value;
		}

		public ReadOnlyPanelistProfile? AppOwnerProfile
		{
			get => (ApplicationContext as WearableApp)!.AppOwnerProfile;
			set => (ApplicationContext as WearableApp)!.AppOwnerProfile = value;
		}

		public ReadOnlyHouseholdProfile? HouseholdProfile
		{
			get => (ApplicationContext as WearableApp)!.HouseholdProfile;
			set => (ApplicationContext as WearableApp)!.HouseholdProfile = value;
		}

		public ReadOnlyCollection<string>? AuthorizedPanelists
		{
			get => (ApplicationContext as WearableApp)!.AuthorizedPanelists;
			set => (ApplicationContext as WearableApp)!.AuthorizedPanelists = value;
		}

		public ReadOnlyContactInfo? PanelistContactInfo
		{
			get => (ApplicationContext as WearableApp)!.PanelistContactInfo;
			set => (ApplicationContext as WearableApp)!.PanelistContactInfo = value;
		}

		protected ReadOnlyCollection<ReadOnlyTravelPlan>? TravelPlans
		{
			get => (ApplicationContext as WearableApp)!.TravelPlans;
			set => (ApplicationContext as WearableApp)!.TravelPlans = value;
		}

		protected NotificationsLoader NotificationLoader
		{
			get => (ApplicationContext as WearableApp)!.NotificationLoader;
			set => (ApplicationContext as WearableApp)!.NotificationLoader = value;
		}

		/// <summary>
		/// Nullable, so an unknown count (null) stays distinct from a known count of zero.
		/// </summary>
		protected int? UnreadNotificationsCount
		{
			get => (ApplicationContext as WearableApp)!.UnreadNotificationsCount;
			set => (ApplicationContext as WearableApp)!.UnreadNotificationsCount = value;
		}
		/// <summary>
		/// Both accessors call CheckUIThread, so the backing field is only read and written on the
		/// UI thread.
		/// </summary>
		public bool ExternalNavigationEnabled
		{
			get
			{
				CheckUIThread();
				return externalNavigationEnabled;
			}

			set
			{
				CheckUIThread();
				externalNavigationEnabled = value;
			}
		}
		public OfflineCacheDatabase OfflineCacheDB => (ApplicationContext as WearableApp)!.OfflineCacheDB;
		protected bool PreferencesSetupCompleted
		{
			get => (ApplicationContext as WearableApp)!.PreferencesSetupCompleted;
			set => (ApplicationContext as WearableApp)!.PreferencesSetupCompleted = value;
		}
		/// <summary>
		/// Unlike the other forwarders, this one uses a null-conditional cast and falls back to the
		/// enum's zero value when the context is not a WearableApp.
		/// </summary>
		private WearableApp.DatabaseIntegrityState DatabaseState => (ApplicationContext as WearableApp)?.DatabaseState ?? 0;

		/// <summary>
		/// The Lazy is assigned in OnCreate, so reading this before OnCreate throws. The inflater
		/// is built on first read and reused after that.
		/// </summary>
		protected LayoutInflater LightModeLayoutInflater => lightModeLayoutInflater!.Value;
		/// <summary>
		/// The app-wide AppCompat night mode decides first: ModeNightNo gives Light and
		/// ModeNightYes gives Dark. Only for any other mode does the configuration's night bit
		/// decide, with NightYes giving Dark and anything else Light. ObeySystem is never returned.
		/// </summary>
		protected virtual ColorThemePreference DesiredColorTheme =>
			(AppCompatDelegate.DefaultNightMode, ApplicationContext!.Resources!.Configuration!.UiMode & UiMode.NightMask) switch
			{
				(AppCompatDelegate.ModeNightNo, _) => ColorThemePreference.Light,
				(AppCompatDelegate.ModeNightYes, _) => ColorThemePreference.Dark,
				(_, UiMode.NightYes) => ColorThemePreference.Dark,
				_ => ColorThemePreference.Light,
			};
		protected HttpClient HttpClient => (ApplicationContext as WearableApp)!.HttpClient;
		protected WearableNetworkMonitor NetMonitor => (ApplicationContext as WearableApp)!.NetMonitor;

		protected override void OnCreate(Bundle? savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			// The waiting popup is built first, so anything later in creation can call
			// ShowWaitingAnimation.
			CreateWaitingPopup();
			// Popups that were open when the state was saved are shown again from the saved flags.
			bool isSessionExpiredPopupShown = savedInstanceState?.GetBoolean(SessionExpiredPopupShownState) ?? false;
			if (isSessionExpiredPopupShown)
				ShowSessionExpiredPopup();

			bool unsupportedDevicePopupShown = savedInstanceState?.GetBoolean(StateUnsupportedDevicePopupShown) ?? false;
			if (unsupportedDevicePopupShown) ShowUnsupportedDevicePopup();
			if (IsLoggedIn) OnCreateLoggedIn(savedInstanceState);

			if (savedInstanceState == null)
			{
				// On a first creation, the intent may carry a state bundle copied from another
				// instance. It is posted to the main looper, so it is applied after the current
				// lifecycle call returns rather than inside OnCreate.
				Bundle? state = Intent.GetBundleExtra("ExtraCopyInstanceState");
				if (state != null)
				{
					new Handler(Looper.MainLooper!).Post(() => ApplyInstanceStateCopy(state));
				}
			}
			else
			{
				// On recreation, the saved login destination is written back into the intent, or
				// removed from it, so the intent matches the saved state rather than the original
				// launch.
				if (savedInstanceState.ContainsKey(StateLoginDestinationActivity))
					Intent!.PutExtra("ExtraLoginDestinationScreen", savedInstanceState.GetString(StateLoginDestinationActivity));
				else
					Intent!.RemoveExtra("ExtraLoginDestinationScreen");
			}
			// Removed in every case, so a later recreation from the same intent does not apply the
			// copy a second time.
			Intent!.RemoveExtra("ExtraCopyInstanceState");

			if (savedInstanceState?.ContainsKey(EchoCallsResultState) ?? false)
			{
				Intent!.PutIntegerArrayListExtra("ExtraSignInEchoCallsResult", savedInstanceState.GetIntegerArrayList("ExtraSignInEchoCallsResult"));
			}

			// Popup ids are saved as Guid bytes, and Guid.Empty means no popup was showing.
			// OnPostCreate shows the popup again when its id is non-empty.
			byte[]? cantConnectToServerPopupIdBytes = savedInstanceState?.GetByteArray(CantConnectToServerPopupIdState);
			cantConnectToServerPopupId = cantConnectToServerPopupIdBytes != null ? new Guid(cantConnectToServerPopupIdBytes) : Guid.Empty;
			byte[]? tempNetworkErrorPopupIdBytes = savedInstanceState?.GetByteArray(TempNetworkErrorPopupIdState);
			tempNetworkErrorPopupId = tempNetworkErrorPopupIdBytes != null ? new Guid(tempNetworkErrorPopupIdBytes) : Guid.Empty;
			// Not awaited. GetLanguage waits on the completion source that this call creates
			// before its first await, so early callers wait for it to finish.
			_ = InitializeLanguage();
			// ORs the NightNo flag into a copy of the current configuration and applies AppTheme
			// to the derived context. It falls back to the activity's own inflater if the service
			// lookup yields nothing.
			lightModeLayoutInflater = new Lazy<LayoutInflater>(() =>
			{
				Configuration lightModeConfig = new Configuration(Resources!.Configuration!);
				lightModeConfig.UiMode |= UiMode.NightNo;
				Context lightModeContext = CreateConfigurationContext(lightModeConfig);
				lightModeContext.SetTheme(Resource.Style.AppTheme);
				return (lightModeContext.GetSystemService(Context.LayoutInflaterService) as LayoutInflater) ?? LayoutInflater!;
			});

			// Both receivers are registered with the local broadcast manager, so only in-process
			// broadcasts reach them. OnDestroy unregisters the same two instances.
			var localBroadcastMgr = LocalBroadcastManager.GetInstance(this);
			extNavClickListener = new ExternalNavigationClickListener(this);
			IntentFilter intentFilter = new IntentFilter();
			intentFilter.AddAction("com.caltavia.companionapp.ACTION_MOVE_TO_MESSAGES");
			intentFilter.AddAction("com.caltavia.companionapp.ACTION_MOVE_TO_REWARDS");
			intentFilter.AddAction("com.caltavia.companionapp.ACTION_MOVE_TO_HCMF");
			intentFilter.AddAction("com.caltavia.companionapp.ACTION_MOVE_TO_DASHBOARD");
			localBroadcastMgr.RegisterReceiver(extNavClickListener, intentFilter);

			genericEventListener = new GenericEventListener(this);
			intentFilter = new IntentFilter("com.caltavia.companionapp.ACTION_SHOW_DATABASE_FAULTED_ERROR");
			localBroadcastMgr.RegisterReceiver(genericEventListener, intentFilter);
			// Checked at creation as well as through the broadcast, so an activity created after
			// the fault was announced still reacts to it.
			ShowDatabaseFaultedPopupIf(DatabaseState);
			CheckSecureStorageIOFailure();
		}

		protected override void OnPostCreate(Bundle? savedInstanceState)
		{
			// Runs after the base class, and so after subclass creation, before the network-error
			// popups are shown again.
			base.OnPostCreate(savedInstanceState);
			if (cantConnectToServerPopupId != Guid.Empty) ShowCantConnectToServerPopup();
			if (tempNetworkErrorPopupId != Guid.Empty) ShowTemporaryNetworkErrorPopup();
			if (IsLoggedIn) OnPostCreateLoggedIn(savedInstanceState);
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();
			if (IsLoggedIn) OnDestroyLoggedIn();
			// A zero Handle means the Java peer is gone, so Dismiss is only called on a dialog
			// that still exists.
			if (setPasswordLengthLimitExceededPopup != null &&
				setPasswordLengthLimitExceededPopup.Handle != IntPtr.Zero)
			{
				setPasswordLengthLimitExceededPopup.Dismiss();
				setPasswordLengthLimitExceededPopup = null;
			}

			// Balances the two RegisterReceiver calls in OnCreate; leaving either out would keep a
			// destroyed activity reachable from the manager.
			var localBroadcastMgr = LocalBroadcastManager.GetInstance(this);
			localBroadcastMgr.UnregisterReceiver(extNavClickListener);
			localBroadcastMgr.UnregisterReceiver(genericEventListener);

			if (secureStorageIoFailurePopup != null && secureStorageIoFailurePopup.Handle != IntPtr.Zero)
			{
				secureStorageIoFailurePopup.Dismiss();
			}
			DismissDatabaseFaultedPopupIf();
			DismissUnsupportedDevicePopup();
		}

		private async Task InitializeLanguage()
		{
			CheckUIThread();
			// The completion source is created synchronously before the first await, so any
			// GetLanguage call after OnCreate awaits this instance.
			selectedLanguageTCS = new System.Threading.Tasks.TaskCompletionSource<Language>();
			Language selectedLanguage = await (ApplicationContext as WearableApp)!.GetLanguage();
			// Items follow enum declaration order. The checked index is the enum's numeric value,
			// so it matches a list position only when the values run 0, 1, 2 in that order.
			IEnumerable<Language> items = Enum.GetValues(typeof(Language)).Cast<Language>();
			languagePopup = NewAlertDialogBuilder()
				.SetCancelable(true)
				.SetTitle(Resource.String.language)
				.SetSingleChoiceItems(items.Select(p => GetString(ResourceMapping.LanguageNameResId[p])).ToArray(), (int)selectedLanguage, (object? s, DialogClickEventArgs a) =>
				{
					(s as AlertDialog)!.Dismiss();
					// The clicked position maps back through declaration order. For example,
					// a.Which of 1 gives the second declared language, and OnLanguageChanged runs
					// only if that differs from the current one.
					Language newLanguage = items.Skip(a.Which).First();
					if (newLanguage != selectedLanguage)
						OnLanguageChanged(newLanguage);
				})
				.SetNegativeButton(Resource.String.cancel, (object? s, DialogClickEventArgs a) => { })
				.Create();
			languagePopup.SetCanceledOnTouchOutside(false);
			// Set after the dialog exists, so awaiting callers resume with the language the app
			// reported.
			selectedLanguageTCS.SetResult(selectedLanguage);
		}
		protected override void OnResume()
		{
			base.OnResume();
			var app = ApplicationContext as WearableApp;
			if (app != null)
			{
				// Static metadata is loaded under the concrete screen's class name and the user
				// hash carried in the intent.
				app.LoadStaticMetadata(GetType().Name, Intent.GetStringExtra("ExtraUserNameIdHash"));
			}

			// A zero Handle means the popup's Java peer was released, so it is built again before
			// use.
			if (waitingPopup!.Handle == IntPtr.Zero) CreateWaitingPopup();
			// Handlers are added here and removed in OnPause, so each link holds one handler while
			// the activity is in the foreground.
			if (cantConnectToServerPopupContactUsLink != null) cantConnectToServerPopupContactUsLink.Click += OnContactUsClicked;
			if (tempNetworkErrorPopupLink != null) tempNetworkErrorPopupLink.Click += OnContactUsClicked;
			if (dbFaultedPrsLink != null) dbFaultedPrsLink.Click += OnContactUsClicked;
			// Not awaited; it may recreate the activity once the check completes.
			CheckCurrentUiConfiguration();
			OnResumeLoggedIn();
		}

		protected override void OnPause()
		{
			base.OnPause();
			// Mirrors OnResume, so a paused activity does not keep the contact-us handlers
			// attached.
			if (cantConnectToServerPopupContactUsLink != null) cantConnectToServerPopupContactUsLink.Click -= OnContactUsClicked;
			if (tempNetworkErrorPopupLink != null) tempNetworkErrorPopupLink.Click -= OnContactUsClicked;
			if (dbFaultedPrsLink != null) dbFaultedPrsLink.Click -= OnContactUsClicked;
			// Only a finishing activity hides the waiting animation here. A pause for any other
			// reason leaves the popup's count as it is.
			if (IsFinishing) HideWaitingAnimation(true);
			OnPauseLoggedIn();
		}

		/// <summary>
		/// Theme is checked before language, and language is checked only when the theme matches.
		/// Either mismatch leads to one recreation.
		/// </summary>
		private async Task CheckCurrentUiConfiguration()
		{
			CheckUIThread();
			bool recreateNeeded = !CheckCurrentColorTheme();
			if (!recreateNeeded)
				recreateNeeded = !await CheckCurrentLanguage();

			if (recreateNeeded)
			{
				RecreateForUiConfigChange();
			}
		}

		/// <summary>
		/// Returns true when the activity needs no recreation for its theme. For example, current
		/// Light while the app's night mode is ModeNightYes gives desired Dark, so the change is
		/// traced and false is returned.
		/// </summary>
		private bool CheckCurrentColorTheme()
		{
			CheckUIThread();
			if (currentColorTheme == ColorThemePreference.ObeySystem)
				return true;

			ColorThemePreference desiredColorTheme = DesiredColorTheme;
			if (desiredColorTheme != currentColorTheme)
			{
				TraceLogDB!.AddUITrace(UIScreenId, CaltaviaAppTrace.ScreenEvent.UIStateChanged, $"ch theme: {desiredColorTheme}, was {currentColorTheme}");
				return false;
			}

			return true;
		}
		private async Task<bool> CheckCurrentLanguage()
		{
			CheckUIThread();
			// Compares the language the app reports now with the one this activity captured in
			// InitializeLanguage.
			Language systemLanguage = await (ApplicationContext as WearableApp)!.GetLanguage();
			Language selectedLanguage = await GetLanguage();

			// OnResume() can get called before OnCreate() whenever user switches the
			// system language. This can cause this method to return false positives.
			// E.g. if system language was last saved as "es" but user just switched
			// to "en" in Android's language settings. In that case, the event sequence
			// could go like this:
			//   1. OnResume()          (gets called)
			//   2. InitializeLanguage  (gets called)
			//   3. OnCreate()          (gets called)
			// ... so this method would return early at step #1 at which point the saved
			// system language "es" won't match the preferred locale "en". To resolve this,
			// we need to only check IsResumed flag below.
			if (systemLanguage != selectedLanguage && IsResumed)
			{
				TraceLogDB!.AddUITrace(UIScreenId, CaltaviaAppTrace.ScreenEvent.UIStateChanged, $"ch lang: {systemLanguage.GetStringAttributeValue()}, was {selectedLanguage.GetStringAttributeValue()}");
				return false;
			}

			return true;
		}

		protected async Task<Language> GetLanguage()
		{
			// Waits until InitializeLanguage has read the app's language.
			return await selectedLanguageTCS.Task;
		}

		protected internal void ShowWaitingAnimation(bool cancelable, string message, string? title = null)
		{
			CheckUIThread();
			if (waitingPopup != null)
			{
				// Every show increments the count, so nested callers keep the popup up. The
				// message and title of the latest call replace the earlier ones.
				++waitingPopupRefCount;
				TraceLogDB?.AddUITraceAsync(
					UIScreenId,
					CaltaviaAppTrace.ScreenEvent.UIStateChanged,
					$"show wait: count={waitingPopupRefCount},title={title ?? "null"},msg={message}");
				waitingPopupView!.FindViewById<TextView>(Resource.Id.message)!.Text = message;
				TextView titleText = waitingPopupView!.FindViewById<TextView>(Resource.Id.title)!;
				if (string.IsNullOrEmpty(title))
					titleText.Visibility = ViewStates.Gone;
				else
				{
					titleText.Visibility = ViewStates.Visible;
					titleText.Text = title;
				}

				waitingPopup.SetCancelable(cancelable);
				// Not awaited; the popup appears only once the activity is resumed.
				_ = ShowWaitingPopupOnResumeIf();
			}
		}
		private async Task ShowWaitingPopupOnResumeIf()
		{
			CheckUIThread();
			// Polls every 100 ms until the activity is resumed, and gives up if it is finishing or
			// destroyed.
			while (!IsResumed)
			{
				if (IsFinishing || IsDestroyed)
					return;
				await Task.Delay(100);
			}

			// The count is checked again after the wait, so the popup stays hidden if it dropped
			// back to zero in the meantime.
			if (waitingPopupRefCount > 0)
			{
				waitingPopup!.Show();
			}
		}
		protected override void OnDialogCancelled(IDialogInterface dialog)
		{
			base.OnDialogCancelled(dialog);
			// Only cancelling the waiting popup reaches OnWaitingPopupCancelled; other dialogs are
			// handled by the base class alone.
			if (dialog == waitingPopup) OnWaitingPopupCancelled();
		}

		private void CreateWaitingPopup()
		{
			CheckUIThread();
			waitingPopupView = Inflater!.Inflate(Resource.Layout.popup_dialog_waiting, null, false);
			waitingPopup = NewAlertDialogBuilder().SetView(waitingPopupView).Create();
			// A touch outside never dismisses it. Whether the back key cancels it is set per call
			// in ShowWaitingAnimation.
			waitingPopup.SetCanceledOnTouchOutside(false);
			waitingPopup.SetOnCancelListener(DialogCancelListener);
		}

		/// <summary>
		/// Hook for subclasses; empty by default.
		/// </summary>
		protected virtual void OnWaitingPopupCancelled()
		{

		}

		protected async Task ShowLanguageChangeDialog()
		{
			var selectedLanguage = await GetLanguage();
			IEnumerable<Language> items = Enum.GetValues(typeof(Language)).Cast<Language>();
			// The previous dialog is disposed and a new one built, so the checked item reflects
			// the current language each time it opens.
			languagePopup?.Dispose();
			languagePopup = NewAlertDialogBuilder()
				.SetCancelable(true)
				.SetTitle(Resource.String.language)
				.SetSingleChoiceItems(items.Select(p => GetString(ResourceMapping.LanguageNameResId[p])).ToArray(), (int)selectedLanguage, (object? s, DialogClickEventArgs a) =>
				{
					(s as AlertDialog)!.Dismiss();
					Language newLanguage = items.Skip(a.Which).First();
					if (newLanguage != selectedLanguage)
						OnLanguageChanged(newLanguage);
				})
				.SetNegativeButton(Resource.String.cancel, (object? s, DialogClickEventArgs a) => { })
				.Create();
			languagePopup.SetCanceledOnTouchOutside(false);
			languagePopup.Show();
		}

		/// <summary>
		/// Runs a data load and turns its failures into a status: an expired session into
		/// SessionExpired, any other error (no connection, a bad answer) into GenericFailure, logged
		/// under the caller's name. Cancellation is passed on to the caller.
		/// </summary>
		protected async Task<CachedDataLoadStatus> CallAndHandleNetworkErrors(string callerName, Func<Task<CachedDataLoadStatus>> load)
		{
			CheckUIThread();
			try
			{
				// Statuses returned by the load itself, such as GenericFailure for a non-OK reply,
				// pass through unchanged.
				return await load();
			}
			catch (SessionExpiredException)
			{
				return CachedDataLoadStatus.SessionExpired;
			}
			catch (Exception e) when (!(e is OperationCanceledException))
			{
				// The filter excludes OperationCanceledException, so cancellation reaches the
				// caller instead of becoming GenericFailure.
				Utils.Common.Log.Error("{0} failed: {1}", callerName, e.Message);
				return CachedDataLoadStatus.GenericFailure;
			}
		}

		protected async Task<CachedDataLoadStatus> FetchPanelistProfile(
			CancellationToken ct = default)
		{
			CheckUIThread();
			// A cached profile is reported as Success without a network call. Listeners are still
			// notified, so screens refresh the same way in both paths.
			if (PanelistProfile != null)
			{
				OnPanelistProfileUpdated();
				return CachedDataLoadStatus.Success;
			}

			// Runs only when no profile is cached and is not awaited. It uses the owner's id, or
			// an empty string when no owner profile is loaded.
			_ = SetupWelcomeNotifications(AppOwnerProfile?.PanelistId ?? string.Empty);
			return await CallAndHandleNetworkErrors(
				$"{nameof(WearableAppActivity)}.{nameof(FetchPanelistProfile)}",
				async () =>
				{
					// The installation id is read from persistent settings on each request and
					// sent with it.
					string appInstallId = (await PersistentSettings.GetGuidAsync("InstallationId")).ToString();
					var response = await RefreshTokenAndExecute(async (idToken, apiHost) =>
						await HttpClient.GetPanelistProfile(await LookupFuncApiUrl(apiHost, AuthUtils.GetProfileUrl), idToken, appInstallId, ct));
					if (response?.StatusCode != HttpStatusCode.OK)
						return CachedDataLoadStatus.GenericFailure;
					
					// A reply without a body is turned into an exception rather than a null profile.
					// The exception is handled by CallAndHandleNetworkErrors. The profile asked for
					// with the token alone is the app owner's, who is then also the one viewed.
					var body = response.Body ?? throw new ArgumentException("Invalid panelist profile");
					// The avatar chosen on this phone replaces the server's, as the refresh loop does.
					if (ApplicationContext is WearableApp app)
						await app.loadAvatar(body);
					// Both properties get the same instance, because the profile requested with
					// the token alone belongs to the app owner.
					PanelistProfile = AppOwnerProfile = new ReadOnlyPanelistProfile(body);
					OnPanelistProfileUpdated();
					return CachedDataLoadStatus.Success;
				});
		}
		private async Task SetupWelcomeNotifications(string panelistId)
		{
			CheckUIThread();
			var now = DateTimeProvider.Now;
			var app = (ApplicationContext as WearableApp);
			// Only the first account found is used. Without any account, no welcome notifications
			// are added.
			Account? acc = app != null ? (await app.FindAccountsForService()).FirstOrDefault() : null;
			if (acc != null)
			{
				string keyStr = acc.Properties[WearableApp.AccountCacheDbPropertyNameKey];
				// The cache key is stored base64-encoded on the account; malformed text makes
				// FromBase64String throw.
				byte[] key = Convert.FromBase64String(keyStr);
				// English and Spanish strings are read through contexts built with each locale,
				// independent of the current UI language, so both translations are stored.
				Configuration config = new Configuration(Resources!.Configuration!);
				config.SetLocale(new Java.Util.Locale("en"));
				var ctx = CreateConfigurationContext(config);
				var howItWorksTitleEn = ctx!.GetString(Resource.String.how_it_works_title);
				var howItWorksMsgEn = ctx!.GetString(Resource.String.how_it_works_msg);
				var keepConfTitleEn = ctx!.GetString(Resource.String.keep_conf_title);
				var keepConfMsgEn = ctx!.GetString(Resource.String.keep_conf_msg);
				config.SetLocale(new Java.Util.Locale("es"));
				ctx = CreateConfigurationContext(config);
				var howItWorksTitleEs = ctx!.GetString(Resource.String.how_it_works_title);
				var howItWorksMsgEs = ctx!.GetString(Resource.String.how_it_works_msg);
				var keepConfTitleEs = ctx!.GetString(Resource.String.keep_conf_title);
				var keepConfMsgEs = ctx!.GetString(Resource.String.keep_conf_msg);
				// Each tuple holds the message first and the title second. Both notifications get
				// the same timestamp.
				await AddNewNotification(OfflineCacheDB, null, panelistId, new Dictionary<Language, (string, string)>
				{
					{ Language.English, (howItWorksMsgEn, howItWorksTitleEn) },
					{ Language.Spanish, (howItWorksMsgEs, howItWorksTitleEs) },
				}, key, now);
				await AddNewNotification(OfflineCacheDB, null, panelistId, new Dictionary<Language, (string, string)>
				{
					{ Language.English, (keepConfMsgEn, keepConfTitleEn) },
					{ Language.Spanish, (keepConfMsgEs, keepConfTitleEs) },
				}, key, now);
			}
		}
		/// <summary>
		/// Has no cache check, so the server is always called for the given panelist.
		/// </summary>
		protected async Task<CachedDataLoadStatus> FetchViewedPanelistProfile(
			string panelistId,
			CancellationToken ct)
		{
			CheckUIThread();
			return await CallAndHandleNetworkErrors(
				$"{nameof(WearableAppActivity)}.{nameof(FetchViewedPanelistProfile)}",
				async () =>
				{
					string appInstallId = (await PersistentSettings.GetGuidAsync("InstallationId")).ToString();
					var response = await RefreshTokenAndExecute(async (idToken, apiHost) =>
						await HttpClient.GetPanelistProfile(await LookupFuncApiUrl(apiHost, AuthUtils.GetProfileUrl), idToken,
							new PanelistProfileRequest { PanelistId = panelistId, DeviceId = appInstallId }, ct));
					if (response?.StatusCode != HttpStatusCode.OK)
						return CachedDataLoadStatus.GenericFailure;

					var body = response.Body ?? throw new ArgumentException("Invalid panelist profile");
					if (ApplicationContext is WearableApp app)
						await app.loadAvatar(body);
					// Only PanelistProfile is replaced, so AppOwnerProfile keeps the owner while
					// another panelist is viewed.
					PanelistProfile = new ReadOnlyPanelistProfile(body);
					OnPanelistProfileUpdated();
					return CachedDataLoadStatus.Success;
				});
		}

		protected async Task<string?> GetLocalAvatar(string panelistId)
		{
			CheckUIThread();
			WearableApp? app = ApplicationContext as WearableApp;
			// Returns an empty string, not null, when the context is not a WearableApp.
			if (app == null)
				return string.Empty;

			// The owner's user name comes from the intent extra, else from the owner profile; the
			// null-forgiving access throws if both are missing.
			string? appOwnerUserName = Intent!.GetStringExtra("ExtraUserNameId") ?? AppOwnerProfile!.PanelistId;
			return await app.GetLocalAvatar(appOwnerUserName, panelistId);
		}
		protected async Task<CachedDataLoadStatus> FetchHouseholdProfile(
			CancellationToken ct = default)
		{
			CheckUIThread();
			if (HouseholdProfile != null)
			{
				OnHouseholdProfileUpdated();
				return CachedDataLoadStatus.Success;
			}

			return await CallAndHandleNetworkErrors(
				$"{nameof(WearableAppActivity)}.{nameof(FetchHouseholdProfile)}",
				async () =>
				{
					var response = await GetPanelistProfiles(ct);
					if (response?.StatusCode != HttpStatusCode.OK)
						return CachedDataLoadStatus.GenericFailure;

					var body = response.Body ?? throw new ArgumentException("Invalid household profile");
					// The avatars chosen on this phone replace the server's, as the refresh loop does.
					if (body.Panelists != null && ApplicationContext is WearableApp app)
						await Task.WhenAll(body.Panelists.Select(app.loadAvatar));
					HouseholdProfile = new ReadOnlyHouseholdProfile(body);
					OnHouseholdProfileUpdated();
					return CachedDataLoadStatus.Success;
				});
		}
		protected async Task<IEnumerable<ReadOnlyHouseholdPanelistProfile>> GetPanelistPermissionsForHousehold()
		{
			CheckUIThread();
			IEnumerable<ReadOnlyHouseholdPanelistProfile> profiles = Enumerable.Empty<ReadOnlyHouseholdPanelistProfile>();
			// The household's members come from the household profile and the panelists the app
			// owner may view from the server's permission list; the owner is always among them. A
			// source that fails to load leaves the list empty, and the ids are then de-duplicated.
			// A household profile already loaded is used as it is.
			CachedDataLoadStatus status = HouseholdProfile != null ? CachedDataLoadStatus.Success : await FetchHouseholdProfile();
			if (status == CachedDataLoadStatus.Success)
			{
				var response = await RefreshTokenAndExecute(async (idToken, apiHost) =>
					await HttpClient.GetAuthorizedPanelistProfiles(await LookupFuncApiUrl(apiHost, AuthUtils.GetProfilePermissionUrl), idToken));
				// Example: household members A (owner), B and C with a permission list of [C] give
				// profiles A and C. A null Panelists list leaves the result empty.
				if (response?.StatusCode == HttpStatusCode.OK && response.Body != null)
					profiles = HouseholdProfile!.Panelists?.Where(p => p.PanelistId == AppOwnerProfile?.PanelistId || response.Body.Contains(p.PanelistId)).ToArray() ?? profiles;
			}

			// Screens hear of the list only when it changed.
			var authorized = profiles.Select(p => p.PanelistId!).Distinct().ToArray();
			// SequenceEqual is order-sensitive, so the same ids in a different order also count as
			// a change.
			if (AuthorizedPanelists == null || !AuthorizedPanelists.SequenceEqual(authorized))
			{
				AuthorizedPanelists = authorized.AsReadOnly();
				OnAuthorizedPanelistsUpdated();
			}
			return profiles;
		}
		protected async Task<CachedDataLoadStatus> FetchPanelistContactInfo(
			CancellationToken ct = default)
		{
			CheckUIThread();
			// The cached value is used only when both email and phone are valid; otherwise the
			// server is asked again.
			if (PanelistContactInfo is { HasValidEmailAddress: true, HasValidPhoneNumber: true })
			{
				OnPanelistContactInfoUpdated();
				return CachedDataLoadStatus.Success;
			}

			return await CallAndHandleNetworkErrors(
				$"{nameof(WearableAppActivity)}.{nameof(FetchPanelistContactInfo)}",
				async () =>
				{
					var response = await RefreshTokenAndExecute(async (idToken, apiHost) =>
						await HttpClient.GetContactInfo(await LookupFuncApiUrl(apiHost, AuthUtils.GetContactInfoUrl), idToken, ct));
					if (response?.StatusCode != HttpStatusCode.OK)
						return CachedDataLoadStatus.GenericFailure;

					// A reply without a body stores ReadOnlyContactInfo.Empty and still reports
					// Success.
					PanelistContactInfo = response.Body is ContactInfo info ? new ReadOnlyContactInfo(info) : ReadOnlyContactInfo.Empty;
					OnPanelistContactInfoUpdated();
					return CachedDataLoadStatus.Success;
				});
		}

		/// <summary>
		/// Hooks like this one only assert the UI thread; subclasses override them to refresh their
		/// views after the stored data changes.
		/// </summary>
		protected virtual void OnPanelistProfileUpdated()
		{
			CheckUIThread();
		}

		protected virtual void OnAppOwnerProfileUpdated()
		{
			CheckUIThread();
		}

		protected virtual void OnHouseholdProfileUpdated()
		{
			CheckUIThread();
		}

		protected virtual void OnAuthorizedPanelistsUpdated()
		{
			CheckUIThread();
		}

		protected virtual void OnPanelistContactInfoUpdated()
		{
			CheckUIThread();
		}

		protected virtual void OnUnreadNotificationsCountUpdated()
		{
			CheckUIThread();
		}

		protected virtual void OnNotificationsDataUpdated()
		{
			CheckUIThread();
		}

		protected async Task<string> GetPanelistIdUserName(string panelistId)
		{
			CheckUIThread();
			// Without a WearableApp, the panelist id is returned unchanged.
			return (ApplicationContext as WearableApp) is WearableApp app
				? await Wearable.Common.Utils.GetPanelistIdUserName(panelistId, AppOwnerProfile?.PanelistId, await app.GetIdToken())
				: panelistId;
		}
		protected async Task LinkProfile(ReadOnlyHouseholdPanelistProfile profile)
		{
			CheckUIThread();
			var app = ApplicationContext as WearableApp;
			// The boolean result of the tracked task is discarded. The call is made only for its
			// side effects and progress display: a granted link (or one the server already has)
			// adds the panelist to AuthorizedPanelists.
			_ = await app!.RunTrackedNetworkTask(async () =>
			{
				AuthorizeViewProfileResponse response = await RefreshTokenAndExecute(async (idToken, apiHost) =>
					await HttpClient.AuthorizeViewPanelistProfile(await LookupFuncApiUrl(apiHost, AuthUtils.GetProfilePermissionUrl),
						new AuthorizeViewProfileRequest { PanelistId = profile.PanelistId }, idToken));
				// Asserts that the continuation is back on the UI thread before shared state is
				// changed.
				CheckUIThread();
				// Accepts a 200 reply or the already-added error code. Any other reply, including
				// a null response, changes nothing.
				if (response?.StatusCode != HttpStatusCode.OK && response?.ErrorCode != AuthorizeViewProfileResponse.ProfileAlreadyAddedErrorCode)
					return false;
				// Append then Distinct, so linking a panelist twice does not duplicate the id. For
				// example, [A] plus A stays [A].
				AuthorizedPanelists = (AuthorizedPanelists ?? Enumerable.Empty<string>()).Append(profile.PanelistId).Distinct().ToArray().AsReadOnly();
				OnAuthorizedPanelistsUpdated();
				return true;
			}, useIndeterminateProgressBar: true);
		}

		private async Task CheckAvailableVersionLoop()
		{
			CheckUIThread();
			// Any earlier loop is cancelled first, so at most one loop runs per activity. A
			// finishing activity stops here without starting a new one.
			checkAppUpdateCts?.Cancel();
			if (IsFinishing || IsDestroyed)
				return;

			checkAppUpdateCts?.Dispose();
			checkAppUpdateCts = new CancellationTokenSource();
			CancellationToken ct = checkAppUpdateCts.Token;
			try
			{
				while (!ct.IsCancellationRequested)
				{
					VersionCheckStatus checkResult = await CheckAvailableVersion(ct);
					if (checkResult == VersionCheckStatus.OutOfDate)
					{
						// An out-of-date version closes this activity and those below it in the
						// task, then the loop ends.
						FinishAffinity();
						break;
					}
					ct.ThrowIfCancellationRequested();
					// Waits one remote-config cache validity period between checks. Cancellation
					// ends the wait by throwing, and the catch below absorbs it.
					await Task.Delay(Wearable.Common.Firebase.RemoteConfigCacheValidityPeriod, ct);
				}
			}
			catch (OperationCanceledException) { }
		}

		private async Task CallPanelRelationsTeamLoggedIn()
		{
			CheckUIThread();
			string? loggedUserNameId = await PersistentSettings.GetStringAsync("KeyLoggedInUserNameId");
			// Passes an empty string when no logged-in user name id was saved.
			await LookupPrsPhoneNumberAndCall(loggedUserNameId ?? string.Empty);
		}

		protected async Task<string> LookupFuncApiUrl(string funcApiHostName, Func<string, string, Uri> buildUrlFunc)
		{
			// The user id comes from the intent extra, else from the owner profile, and may still
			// be null.
			string? loginAccountUserNameIdFallback = Intent!.GetStringExtra("ExtraUserNameId");
			if (loginAccountUserNameIdFallback == null)
			{
				loginAccountUserNameIdFallback = AppOwnerProfile?.PanelistId;
			}
			(_, Uri? funcApiUrl) = await LookupFuncApiUrl(loginAccountUserNameIdFallback, funcApiHostName, buildUrlFunc);
			// Only the URL element of the lookup result is used. An empty string is returned when
			// no URL is found.
			return funcApiUrl?.ToString() ?? string.Empty;
		}
	}
}

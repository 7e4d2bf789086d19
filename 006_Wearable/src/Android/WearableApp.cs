/*
 * Application-wide state and startup for the wearable companion app. OnCreate picks the UI
 * language and colour theme, builds the HTTP client, network monitor and offline cache database,
 * and makes sure secure storage holds a generated cache key as its first account entry. The
 * profile, household and notification properties are only touched on the UI thread. Each setter
 * resets state that depends on the old identity and sends a local broadcast so screens reload.
 * Token and host-name lookups read the second secure-storage account, and a single-entry event
 * gate keeps token readers from overlapping.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using Android.App;
using Android.Content;
using Android.Gms.Common;
using Android.Locations;
using Android.OS;
using AndroidX.AppCompat.App;
using AndroidX.Core.Content;
using AndroidX.Fragment.App;
using AndroidX.LocalBroadcastManager.Content;
using Com.Caltavia.App.Sdk;
using DcrSdk.Android;
using Newtonsoft.Json;
using Caltavia.Common;
using Org.Json;
using Utils.Common;
using Wearable.Common;
using static Wearable.Common.Settings;
using static Wearable.Common.Utils;
using Xamarin.Essentials;
using AndroidUri = Android.Net.Uri;
using HouseholdPanelistProfile = Wearable.Common.ReadOnlyHouseholdPanelistProfile;
using Locale = System.Globalization.CultureInfo;
using PanelistProfile = Wearable.Common.ReadOnlyPanelistProfile;
using TraceLogImpl = Caltavia.Android.AndroidLogImpl;

namespace Wearable.Android {
	[Application(AllowBackup = false, NetworkSecurityConfig = "@xml/network_security_config", Debuggable = false)]
	[MetaData ("com.google.firebase.messaging.default_notification_icon", Resource = "@drawable/notifications")]
	[UsesLibrary (Name = "org.apache.http.legacy", Required = false)]
	public sealed partial class WearableApp : Caltavia.Android.CaltaviaApp, Application.IActivityLifecycleCallbacks, EncryptionUtils.IEnvLookupApiHelper, EncryptionUtils.IUserNameIdSaltHelper, IAppNotifier, IDcrObstructionHelper {
		/// <summary>
		/// Starts signalled, so it acts as a one-at-a-time gate: GetIdToken takes the signal on
		/// entry and sets it again in its finally block.
		/// </summary>
		private readonly EventWaitHandle tokensMayRefreshEv = new AutoResetEvent (true);
		private readonly EventWaitHandle updateLocationSettingEv = new AutoResetEvent (true);
		private readonly EventWaitHandle updateNotificationSettingEv = new AutoResetEvent (true);
		/// <summary>
		/// Kept as an int and read in DatabaseState behind a full memory barrier, so a value
		/// written on another thread is seen.
		/// </summary>
		private int databaseState = Convert.ToInt32 (DatabaseIntegrityState.Valid);
		private readonly EventWaitHandle extendGatewayWaitHandle = new AutoResetEvent (true);
		protected override TraceLogImpl CreateLogImpl (ITraceLogDatabase traceDB) => new WearableLogImpl (traceDB);
		protected override string AppCenterApplicationSecret => "00000000-0000-0000-0000-000000000000";
		public HttpClient HttpClient { get; private set; }
		public WearableNetworkMonitor NetMonitor { get; private set; }
		public OfflineCacheDatabase OfflineCacheDB { get; private set; }

		private PanelistProfile panelistProfile;
		public PanelistProfile PanelistProfile {
			get {
				CheckUIThread ();
				return panelistProfile;
			}
			set {
				CheckUIThread ();
				// A change of panelist id drops the contact info, notification loader and unread
				// count of the previous panelist. Each of those setters then sends its own
				// broadcast.
				if (!string.Equals (value?.PanelistId, panelistProfile?.PanelistId)) {
					panelistProfile = value;
					PanelistContactInfo = null;
					NotificationLoader = null;
					UnreadNotificationsCount = null;
				} else panelistProfile = value;
				LocalBroadcastManager.GetInstance (this).SendBroadcast (new Intent (Actions.UpdatePanelistData));
				// When the edited panelist is the app owner, the owner copy is refreshed too. With
				// the same id the owner setter resets nothing. If both ids are null, this still
				// assigns null to AppOwnerProfile.
				if (string.Equals (value?.PanelistId, AppOwnerProfile?.PanelistId)) AppOwnerProfile = value;
				_ = UpdatePanelistProfileAsync ();
			}
		}

		private PanelistProfile appOwnerProfile;
		public PanelistProfile AppOwnerProfile {
			get {
				CheckUIThread ();
				return appOwnerProfile;
			}
			set {
				CheckUIThread ();
				bool appOwnerProfileChanged = false;
				// Only a different owner id clears the cached authorization and notification state
				// and re-arms the wear reminder. Re-setting the same owner only rebroadcasts and
				// re-saves the id.
				if (!string.Equals (value?.PanelistId, appOwnerProfile?.PanelistId)) {
					AuthorizedPanelists = null;
					NotificationLoader = null;
					UnreadNotificationsCount = null;
					appOwnerProfileChanged = true;
				}
				appOwnerProfile = value;
				if (appOwnerProfileChanged) {
					SetupWearReminderAlarm ();
				}
				LocalBroadcastManager.GetInstance (this).SendBroadcast (new Intent (Actions.UpdateAppOwnerData));
				// The owner id is persisted so it survives restarts. A null or empty id removes
				// the stored key rather than saving an empty string.
				if (string.IsNullOrEmpty (value?.PanelistId)) SettingsDB?.Remove ("AppOwnerPanelistId");
				else {
					SettingsDB?.SetString ("AppOwnerPanelistId", value.PanelistId);
					if (appOwnerProfileChanged) {
						CheckFindMeterResultCache ();
					}
				}
			}
		}

		private ReadOnlyHouseholdProfile householdProfile;
		public ReadOnlyHouseholdProfile HouseholdProfile {
			get {
				CheckUIThread ();
				return householdProfile;
			}
			set {
				CheckUIThread ();
				if (!string.Equals (householdProfile?.HouseholdId, value?.HouseholdId)) {
					AuthorizedPanelists = null;
					TravelPlans = null;
				} else {
					// For the same household, authorization is cleared only when the set of
					// panelist ids differs in either direction. For example, {A,B} to {B,A} keeps
					// it, while {A,B} to {B,C} clears it because A and C are each missing from one
					// side.
					IEnumerable<string> oldPanelists = householdProfile?.Panelists?.Select (p => p.PanelistId) ?? Array.Empty<string> ();
					IEnumerable<string> newPanelists = value?.Panelists?.Select (p => p.PanelistId) ?? Array.Empty<string> ();
					if (oldPanelists.Except (newPanelists).Any () || newPanelists.Except (oldPanelists).Any ()) AuthorizedPanelists = null;
				}
				householdProfile = value;
				LocalBroadcastManager.GetInstance (this).SendBroadcast (new Intent (Actions.UpdateHouseholdData));
				_ = UpdateHHProfileAsync ();
			}
		}

		private ReadOnlyCollection<string> authorizedPanelists;
		public ReadOnlyCollection<string> AuthorizedPanelists {
			get {
				CheckUIThread ();
				return authorizedPanelists;
			}
			set {
				CheckUIThread ();
				authorizedPanelists = value;
				LocalBroadcastManager.GetInstance (this).SendBroadcast (new Intent (Actions.UpdateAuthPanelistData));
			}
		}

		private ReadOnlyContactInfo panelistContactInfo;
		public ReadOnlyContactInfo PanelistContactInfo {
			get {
				CheckUIThread ();
				return panelistContactInfo;
			}
			set {
				CheckUIThread ();
				panelistContactInfo = value;
				LocalBroadcastManager.GetInstance (this).SendBroadcast (new Intent (Actions.UpdatePanelistContactInfo));
				_ = UpdatePanelistContactInfoAsync ();
			}
		}

		private ReadOnlyCollection<ReadOnlyTravelPlan> travelPlans;
		public ReadOnlyCollection<ReadOnlyTravelPlan> TravelPlans {
			get {
				CheckUIThread ();
				return travelPlans;
			}
			set {
				CheckUIThread ();
				travelPlans = value;
			}
		}

		private NotificationsLoader notificationLoader;
		public NotificationsLoader NotificationLoader {
			get {
				CheckUIThread ();
				return Volatile.Read (ref notificationLoader);
			}
			set {
				CheckUIThread ();
				NotificationsLoader oldLoader = Volatile.Read (ref notificationLoader);
				// Disposes the replaced loader and cancels any pending reload alarm. Setting the
				// same instance again does nothing.
				if (oldLoader != value) {
					oldLoader?.Dispose ();
					Volatile.Write (ref notificationLoader, value);
					CancelReloadNotificationsAlarm ();
				}
			}
		}

		private int? backUpUnreadNotificationsCount;
		public int? UnreadNotificationsCount {
			get {
				CheckUIThread ();
				// An initialized loader is the source of truth. Until then, the backup value set
				// through the setter is returned.
				return NotificationLoader != null && NotificationLoader.IsInitialized ? (int?)NotificationLoader.UnreadCount : backUpUnreadNotificationsCount;
			}
			set {
				CheckUIThread ();
				// Broadcasts only on an actual change of the backup value, so repeated equal
				// assignments stay silent.
				if (backUpUnreadNotificationsCount != value) {
					backUpUnreadNotificationsCount = value;
					LocalBroadcastManager.GetInstance (this).SendBroadcast (new Intent (Actions.UpdateUnreadNotificationsCount));
				}
			}
		}

		private string PanelApiHostName { get; set; }

		private ReadOnlyAppInstallInfoResponseData appInstallInfo;
		public ReadOnlyAppInstallInfoResponseData AppInstallInfo {
			get {
				CheckUIThread ();
				return appInstallInfo;
			}
			set {
				CheckUIThread ();
				appInstallInfo = value;
			}
		}

		private TaskCompletionSource<AppInstallInfoResponse> appInstallInfoTcs;

		private bool? preferencesSetupCompleted;
		public bool PreferencesSetupCompleted {
			get {
				CheckUIThread ();
				// Read lazily from settings once and then cached. A missing stage gives null, and
				// null >= stage compares false, so setup counts as not completed.
				if (!preferencesSetupCompleted.HasValue) preferencesSetupCompleted = SettingsDB.GetInt ("OnBoardingPreferencesStage") >= Convert.ToInt32 (SettingsExt.OnBoardingPreferenceStage.PowerSaver);
				return preferencesSetupCompleted.Value;
			}
			set {
				CheckUIThread ();
				preferencesSetupCompleted = value;
			}
		}

		private CancellationTokenSource updatePanelistProfileCTS;
		private CancellationTokenSource updateHHProfileCTS;
		private CancellationTokenSource updatePanelistContactInfoCTS;
		private CancellationTokenSource checkAppPermissionsCTS;
		private CancellationTokenSource checkFindMeterCacheCTS;

		private Handler uiHandler;
		private AuthUtils.EnvironmentLookupHelper envLookupHelper;
		private bool tokenValidityConfirmed;

		private SysTimeChangeTracker sysTimeChangeTracker;
		private SysTimeChangeTracker SysTimeChangeTracker {
			set {
				CheckUIThread ();
				// Unregisters the old tracker before registering the new one, so two trackers are
				// never registered at once. Assigning null only unregisters.
				if (sysTimeChangeTracker != value) {
					sysTimeChangeTracker?.Unregister ();
					sysTimeChangeTracker = value;
					sysTimeChangeTracker?.Register ();
				}
			}
		}

		private AppSdk dcrSdk;
		private AppSdk DcrSdk {
			get {
				CheckUIThread ();
				return dcrSdk;
			}
			set {
				CheckUIThread ();
				dcrSdk = value;
			}
		}

		private Random dcrRnd;
		private JSONObject dcrStaticData;

		private CancellationTokenSource checkReminderHistoryCacheCts;

		private Type lastTopActivityType;
		public Type LastTopActivityType {
			get {
				CheckUIThread ();
				return lastTopActivityType;
			}
			set {
				CheckUIThread ();
				lastTopActivityType = value;
			}
		}

		private HcmfMachine meterFinderMachine;
		public HcmfMachine MeterFinderMachine {
			get {
				CheckUIThread ();
				return meterFinderMachine;
			}
			set {
				CheckUIThread ();
				// The previous machine is disposed when it is replaced, so a caller must not keep
				// using an instance after assigning a new one.
				if (meterFinderMachine != value) {
					meterFinderMachine?.Dispose ();
					meterFinderMachine = value;
				}
			}
		}

		public DatabaseIntegrityState DatabaseState {
			get {
				Thread.MemoryBarrier ();
				return (DatabaseIntegrityState)Enum.ToObject (typeof (DatabaseIntegrityState), databaseState);
			}
		}

		/// <summary>
		/// Registers itself for activity lifecycle callbacks as soon as the application object
		/// exists, before OnCreate runs.
		/// </summary>
		public WearableApp (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) => RegisterActivityLifecycleCallbacks (this);

		public override void OnCreate () {
			base.OnCreate ();
			var loggedInUserNameId = SettingsDB?.GetString ("KeyLoggedInUserNameId") ?? string.Empty;
			Microsoft.AppCenter.AppCenter.SetUserId (loggedInUserNameId);

			Language appLang;
			// A stored value is used only if it is a defined Language. Otherwise the current UI
			// culture's two-letter code is matched against each language's string attribute. If
			// nothing matches, FirstOrDefault yields the enum's zero value, and that result is
			// persisted.
			if (SettingsDB.GetInt ("Language") is int lang && Enum.IsDefined (typeof (Language), lang)) appLang = (Language)Enum.ToObject (typeof (Language), lang);
			else {
				appLang = Enum.GetValues (typeof (Language)).Cast<Language> ().FirstOrDefault (l => string.Equals (l.GetStringAttributeValue (), Locale.CurrentUICulture.TwoLetterISOLanguageName));
				SettingsDB.SetInt ("Language", Convert.ToInt32 (appLang));
			}
			SetLocale (appLang);
			SetupNotificationChannels ();
			SetColorTheme ();

			var clientHostInfo = new HttpClient.ClientHostInfo {
				DeviceModel = Build.Model,
				OperatingSystem = "android",
				OperatingSystemVer = Build.VERSION.Release,
				AppVersion = Utilities.GetAppVersion (this),
			};

			HttpClient = new HttpClient (TraceLogDB, clientHostInfo);
			NetMonitor = new WearableNetworkMonitor (this, TraceLogDB);

			// The server sees a hash of the logged-in user name id, or "N/A" when nobody is logged
			// in.
			HttpClient.UserId = string.IsNullOrWhiteSpace (loggedInUserNameId) ? "N/A" : EncryptionUtils.GetUserNameIdHash (loggedInUserNameId, this);
			envLookupHelper = new AuthUtils.EnvironmentLookupHelper (HttpClient, this);

			// The installation id is generated once and kept for later launches.
			if (SettingsDB.GetGuid ("InstallationId") == Guid.Empty) {
				SettingsDB.SetGuid ("InstallationId", Guid.NewGuid ());
			}

			OfflineCacheDB = new OfflineCacheDatabase (Path.Combine (System.Environment.GetFolderPath (System.Environment.SpecialFolder.ApplicationData), "offlinecache.db"), SQLite3.Android.NativeDatabaseConnectionImplFactory.Factory);
			// Corruption reported later and a failure during Initialize both go to the same
			// OnDatabaseFaulted handler.
			OfflineCacheDB.DatabaseCorrupted += e => OnDatabaseFaulted (OfflineCacheDB, e);
			try {
				OfflineCacheDB.Initialize ();
			} catch (Exception xc) {
				OnDatabaseFaulted (OfflineCacheDB, xc);
			}

			uiHandler = new Handler (Looper.MainLooper);

			// Blocks on the UI thread until secure storage is read. If the first entry is not the
			// cache key account, a new random key is generated, placed at index 0 and saved. This
			// is why GetTokens and GetPanelApiHostName skip the first account.
			var accounts = FindAccountsForService ().Result;
			var account = accounts.FirstOrDefault ();
			if (!string.Equals (account?.Username, AccountCacheDbKeyName)) {
				var key = SymmetricCrypto.GenerateRijndaelKey ();
				var keyB64 = Convert.ToBase64String (key);
				account = new Account { Username = AccountCacheDbKeyName };
				account.Properties.Add (AccountCacheDbPropertyNameKey, keyB64);
				accounts.Insert (0, account);
				SaveAccountsForService (accounts).Wait ();
			}

			SetupWakefulnessCheckUpAlarm ();
			var intentFilter = new IntentFilter ();
			intentFilter.AddAction ("com.caltavia.companionapp.ACTION_AUTO_RELOAD_NOTIFICATIONS");
			RegisterReceiver (new AutoReloadNotificationsListener (this), intentFilter);
			RegisterReceiver (new WearReminderAlarmListener (this), new IntentFilter (Actions.NotifyWearReminder));

			OnCreateForGateway ();
			SysTimeChangeTracker = new SysTimeChangeTracker (this);
			SetupWearReminderAlarm ();
			CheckReminderHistoryCache ();
			// Certificate checks get their trusted authority list and the validator that uses the
			// HTTP client once everything else is built.
			RemoteCertificateValidator.Instance.TrustedCaProvider = new TrustedCertificateAuthorityHelper (this, TraceDB).Initialize ();
			RemoteCertificateValidator.Instance.ValidatorImpl = new AuthUtils.RemoteCertificateValidatorImpl (HttpClient);
		}

		private void SetColorTheme () {
			CheckUIThread ();
			// A missing preference means follow the system. Any value outside the three known
			// options also falls back to following the system.
			var value = SettingsDB.GetInt ("ColorThemePreference") ?? Convert.ToInt32 (ColorThemePreference.ObeySystem);
			var pref = (ColorThemePreference)Enum.ToObject (typeof (ColorThemePreference), value);
			var codeTheme = pref switch {
				ColorThemePreference.Light => AppCompatDelegate.ModeNightNo,
				ColorThemePreference.Dark => AppCompatDelegate.ModeNightYes,
				ColorThemePreference.ObeySystem => AppCompatDelegate.ModeNightFollowSystem,
				_ => AppCompatDelegate.ModeNightFollowSystem,
			};
			AppCompatDelegate.DefaultNightMode = codeTheme;
		}

		public bool CheckPlayServicesAvailability () {
			CheckUIThread ();
			var result = GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable (this);
			// Logs a specific error text when the user can resolve the problem, and a generic
			// not-supported message otherwise. Any non-success result returns false.
			if (result != ConnectionResult.Success) {
				if (GoogleApiAvailability.Instance.IsUserResolvableError (result)) Log.Error ("Google Play Services are NOT available: {0}", GoogleApiAvailability.Instance.GetErrorString (result));
				else Log.Error ("Google Play Services are NOT available: This device is not supported");
				return false;
			} else {
				Log.Info ("Google Play Services are available.");
				return true;
			}
		}

		private static void SetLocale (Language lang) {
			var loc = LanguageCulture[lang];
			// Sets the current and default cultures for both formatting and UI, so threads started
			// later use the same language.
			Locale.DefaultThreadCurrentUICulture = Locale.DefaultThreadCurrentCulture = Locale.CurrentCulture =
				Locale.CurrentUICulture = loc;
		}

		public async Task<Language> GetLanguage () {
			var lang = await SettingsDB.GetIntAsync ("Language");
			// Falls back to English when no language is stored, unlike OnCreate, which derives the
			// language from the system culture.
			return (Language)Enum.ToObject (typeof (Language), lang ?? Convert.ToInt32 (Language.English));
		}

		public async Task SetLanguage (Language lang) {
			CheckUIThread ();
			SetLocale (lang);
			await SettingsDB.SetIntAsync ("Language", Convert.ToInt32 (lang));
			// After the culture changes, the notification channels and the gateway's ongoing
			// notification are set up again under the new culture.
			SetupNotificationChannels ();
			UpdateGatewayOngoingNotification ();
		}

		public static Context WrapLanguage (Context ctx) {
			// Contexts that do not belong to this application are returned unchanged.
			if (!(ctx.ApplicationContext is WearableApp app)) return ctx;
			var type = typeof (Language);
			var lang = (Language)Enum.ToObject (type, app.SettingsDB.GetInt ("Language") ?? Convert.ToInt32 (Language.English));
			SetLocale (lang);
			var l = new Java.Util.Locale (lang.GetStringAttributeValue ());
			Java.Util.Locale.Default = l;
			// On Android N and later, the locale list is set as the default and written into the
			// passed context's configuration before that configuration is copied.
			if (Build.VERSION.SdkInt >= BuildVersionCodes.N) {
				var l2 = new LocaleList (l);
				LocaleList.Default = l2;
				ctx.Resources.Configuration.Locales = l2;
			}
			var cfg = new global::Android.Content.Res.Configuration (ctx.Resources.Configuration);
			cfg.SetLocale (l);
			return ctx.CreateConfigurationContext (cfg);
		}

		#region IEncryptionUtilApiHelper

		public async Task<List<Account>> FindAccountsForService () {
			CheckUIThread ();
			try {
				var json = await SecureStorage.GetAsync (AccountServiceName);
				// Empty or whitespace storage means no accounts yet, which gives an empty list
				// rather than null.
				return string.IsNullOrWhiteSpace (json) ? new List<Account> () : JsonConvert.DeserializeObject<List<Account>> (json);
			} catch (Exception e) {
				Log.Error ("Cannot read secure account: {0}, {1}", e.GetType ().Name, e.Message);
				// Started without being awaited, so a read failure returns the empty list at once
				// while the report runs on.
				PlaceSecureAccountFailureEchoCallIf ($"Cannot read from secure storage: {e.Message}");
				return new List<Account> ();
			}
		}

		public async Task SaveAccountsForService (IEnumerable<Account> accounts) {
			CheckUIThread ();
			try {
				var json = JsonConvert.SerializeObject (accounts);
				await SecureStorage.SetAsync (AccountServiceName, json);
			} catch (Exception e) {
				Log.Error ("Cannot save secure account: {0}, {1}", e.GetType ().Name, e.Message);
				PlaceSecureAccountFailureEchoCallIf ($"Cannot save to secure storage: {e.Message}");
			}
		}
		#endregion
		#region IEnvLookupApiHelper

		private async Task PlaceSecureAccountFailureEchoCallIf (string message) {
			CheckUIThread ();
			// Swaps the failure flag to true and reports only when it was not already true.
			// Repeated storage failures therefore send a single echo call until the flag is
			// cleared.
			var oldValue = await SettingsDB.ExchangeBoolAsync ("SecureStorageIOFailed", true);
			if (true != oldValue) await HttpClient.PlaceEchoCall (HttpClient.EchoEvent.Security, message);
		}

		private async Task<string> GetPanelApiHostName () {
			CheckUIThread ();
			// The host name is cached after the first lookup. It comes from the second account,
			// and a missing property throws.
			if (!string.IsNullOrEmpty (PanelApiHostName)) return PanelApiHostName;
			var accS = await FindAccountsForService ();
			// First throws InvalidOperationException when there are fewer than two accounts.
			var acc = accS.Skip (1).First ();
			if (!acc.Properties.TryGetValue (AccountServicePropertyApiHostName, out string hostName)) throw new InvalidOperationException ("Api host name is not defined");
			return PanelApiHostName = hostName;
		}

		private async Task<(string idToken, string accessToken, string refreshToken, long expirationTime)> GetTokens () {
			CheckUIThread ();
			var accS = await FindAccountsForService ();
			var acc = accS.Skip (1).First ();
			if (!acc.Properties.TryGetValue (AccountServicePropertyNameIdToken, out string idToken)) throw new InvalidOperationException ();
			if (!acc.Properties.TryGetValue (AccountServicePropertyNameAccessToken, out string accessToken)) throw new InvalidOperationException ();
			if (!acc.Properties.TryGetValue (AccountServicePropertyNameRefreshToken, out string refreshToken)) throw new InvalidOperationException ();
			// A missing or unparsable expiration time becomes 0 instead of failing the lookup.
			var expirationTime = acc.Properties.TryGetValue (AccountServicePropertyNameExpirationTime, out string timeStr) && long.TryParse (timeStr, out var time) ? time : 0;
			return (idToken, accessToken, refreshToken, expirationTime);
		}

		public async Task<string> GetIdToken () {
			return await GetIdToken (CancellationToken.None);
		}

		public async Task<string> GetIdToken (CancellationToken ct) {
			CheckUIThread ();
			// WaitOne(0) takes the gate at once if it is free. Otherwise a worker waits for either
			// the gate (index 0) or cancellation (index 1), and any result other than 0 throws
			// without taking the gate.
			if (!tokensMayRefreshEv.WaitOne (0)) {
				if (await Task.Factory.StartNew (() => WaitHandle.WaitAny (new[] { tokensMayRefreshEv, ct.WaitHandle })) != 0) throw new OperationCanceledException ();
			}
			try {
				var tokensInfo = await GetTokens ();
				return tokensInfo.idToken;
			} catch (InvalidOperationException) {
				return null;
			} finally {
				// Releases the gate on every path after it was taken, including errors.
				tokensMayRefreshEv.Set ();
			}
		}

		public async Task<T> RefreshTokenAndExecute<T> (Func<string, string, string, Task<T>> continueWith) {
			return await RefreshTokenAndExecute (continueWith, CancellationToken.None);
		}

		public async Task<T> RefreshTokenAndExecute<T> (Func<string, Task<T>> continueWith) {
			// Adapts a callback that takes only the id token by passing it the first of the three
			// strings and dropping the other two.
			return await RefreshTokenAndExecute ((idToken, accessToken, apiHostName) => continueWith (idToken));
		}
		#endregion
	}
}

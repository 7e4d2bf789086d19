/*
 * Checks for and recovers from a secure-storage compromise, reports whether featured home and away
 * data is still pending, and wraps panel API calls. The compromise check reads a persisted flag
 * and, if it is set, shows a blocking popup; its OK handler deletes the secure storage files,
 * clears the flag, records an event and kills the app after a short delay. Each request wrapper
 * resolves an endpoint with LookupFuncApiUrl and then calls the matching HttpClient method.
 * LoadCachedData turns the subclass's RetrieveHouseholdProfile response into a completed or failed
 * load result.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using AndroidX.AppCompat.App;
using System.Runtime.CompilerServices;
using Android.App;
using Android.Content.Res;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Util;
using MQTTSNGateway.Android;
using Caltavia.App.Sdk;
using Caltavia.Android;
using Wearable.Common;
using Wearable.Native.Android;
using ActivityStateFlags = Wearable.Common.ActivityStateFlags;
using Constants = Wearable.Common.Constants;
using Exception = System.Exception;
using HttpClient = Wearable.Common.HttpClient;
using Object = Java.Lang.Object;
using Thread = System.Threading.Thread;
using static Wearable.Native.Android.WearableLibrary;
using ScreenViewController = Wearable.Common.ScreenViewController<Wearable.Android.ScreenViewState, Wearable.Android.ScreenViewType, Wearable.Android.ScreenViewTransitionType, Wearable.Android.ScreenViewActivity>;
using String = System.String;
using System.Net.Http;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content;
using Com.Caltavia.App.Sdk;
using Wearable.Common.Data;
using MQTTSNGateway.Android.MQTT;
using AndroidX.SwipeRefreshLayout.Widget;
using Google.Android.Material.Button;

namespace Wearable.Android {
	public abstract partial class WearableAppActivity : CaltaviaAppActivity<WearableApp> {
		/// <summary>
		/// Must run on the UI thread. Returns true when storage is not flagged. When it is flagged
		/// it returns false, and shows the popup only if the activity is neither finishing nor
		/// destroyed.
		/// </summary>
		protected async Task<bool> IsSecureStorageFlaggedAsSecurityCompromised() {
			CheckUIThread();
			bool flaggedAsCompromised = (await PersistentSettings.GetBoolAsync("SecureStorageIOFailed")) == true;
			if (flaggedAsCompromised && !IsFinishing && !IsDestroyed) {
				// A zero Handle means the dialog's Java peer is gone, so an old popup is dismissed
				// only while its peer still exists, and then it is replaced.
				if (secureStorageIoFailurePopup != null && secureStorageIoFailurePopup.Handle != IntPtr.Zero) {
					secureStorageIoFailurePopup.Dismiss();
				}
				// Both SetCancelable(false) and SetCanceledOnTouchOutside(false) are set, so the
				// OK button is the only way to close the popup, and it always leads to the wipe
				// and kill.
				secureStorageIoFailurePopup = NewAlertDialogBuilder()
					.SetCancelable(false)
					.SetMessage(Resource.String.generic_security_compromised_message)
					.SetPositiveButton(Resource.String.generic_ok, OnOkSecureStorageIoFailurePopup)
					.Create();
				secureStorageIoFailurePopup.SetCanceledOnTouchOutside(false);
				ShowPopup(secureStorageIoFailurePopup);
			}
			return !flaggedAsCompromised;
		}

		/// <summary>
		/// Directory.GetFiles lists only the top level of the folder. Files ending in .har or
		/// .harproj (case-insensitive) are kept and logged. If one file fails to delete, the error
		/// is reported and the loop goes on.
		/// </summary>
		void OnOkSecureStorageIoFailurePopup(object sender, DialogClickEventArgs e) {
			var path = App.Context.SecureStorageFolder;
			try {
				foreach (var file in Directory.GetFiles(path)) {
					try {
						if (!(file.EndsWith(".har", StringComparison.OrdinalIgnoreCase) || file.EndsWith(".harproj", StringComparison.OrdinalIgnoreCase))) {
							File.Delete(file);
							App.Context.Log($"On ok security popup, deleted file '{file}'", LogSeverity.Info);
						} else {
							App.Context.Log($"On ok security popup, ignored file '{file}'", LogSeverity.Error);
						}
					} catch (Exception exc) {
						App.Context.ReportError(exc.GetBaseException(), LogSeverity.Warning, $"File.Delete('{file}') inside OnOkSecureStorageIoFailurePopup");
					}
				}
			} catch (Exception exc) {
				// A failed listing skips every deletion, but the flag reset, the event and the
				// kill below still run.
				App.Context.ReportError(exc.GetBaseException(), LogSeverity.Warning, $"Directory.GetFiles('{path}') inside OnOkSecureStorageIoFailurePopup");
			}
			
			App.Context.PersistentSettings.SetBool(Constants.SecureStorageIoFailedKey, false);
			App.Context.RecordEvent(AppEvent.RecoverableError, "Description", "Secure storage previously flagged as compromised");

            // close the app (kill it)
            Task.Run(
                async () => {
                    // bit of a hack: we dont want to kill during the popup animation out
                    //                        but we do want the popup animation out to start?
                    //                        so we need to kill the app after the animation has run...
                    int delayMillis = 750 + 50;
                    // Sixteen 50 ms steps make an 800 ms wait. It runs on the thread pool, so this
                    // handler returns at once and the dismiss animation can start before KillApp.
                    while (delayMillis > 0) {
                        await Task.Delay(50);
                        delayMillis -= 50;
                    }
                    KillApp();
                }
            );
        }

		/// <summary>
		/// Returns true when there is no household data, or when either the home or the away part
		/// is not loaded. For example, IsHomeLoaded true and IsAwayLoaded false gives true.
		/// </summary>
		protected bool IsFeaturedHomePending() {
			CheckUIThread();
			var data = App.Context.GetHouseholdProfileData();
			switch (data) {
				case null: {
					return true;
				}

				case { IsHomeLoaded: var isHomeLoaded, IsAwayLoaded: var isAwayLoaded }: {
					return !isHomeLoaded || !isAwayLoaded;
				}
			}
		}

		/// <summary>
		/// This and the wrappers below make the same two awaited calls. Any exception from either
		/// call reaches the caller.
		/// </summary>
		protected async Task<GetAwayFromHomeResponse> GetFeaturedAwayFromHomeData(String panelApiHostName, String panelistId, String token, CancellationToken ct) {
			var httpClient = HttpClient;
			var uri = await LookupFuncApiUrl(panelApiHostName, AuthUtils.GetAwayFromHomeUrl);
			var response = await httpClient.GetAwayFromHomeInfo(uri, token, new GetAwayFromHomeRequest() {
				PanelistId = panelistId
			}, ct, 2);
			return response;
		}

		/// <summary>
		/// The local token source is never cancelled, so this call cannot be cancelled by the
		/// caller. Returns null whenever ResponseBlock.Result is anything other than Ok, and
		/// otherwise returns the response's UnreadMessagesCount.
		/// </summary>
		protected async Task<int?> GetTodaysUnreadNotificationCount(String panelApiHostName, string panelistId, String token) {			
			var ct = new CancellationTokenSource();

			var getUnreadNotificationsCountResponse = await Task.Run(async () =>
				await GetUnreadNotificationsCount(panelApiHostName, panelistId, token, ct.Token)
			, ct.Token);

			if (getUnreadNotificationsCountResponse.ResponseBlock.Result != NativeApi.HttpResponseResult.Ok) {
				return null;
			}

			return getUnreadNotificationsCountResponse.UnreadMessagesCount;

		}

		protected async Task<GetUnreadNotificationsCountResponse> GetUnreadNotificationsCount(String panelApiHostName, string panelistId, String token, CancellationToken ct) {
			var httpClient = HttpClient;
			var uri = await LookupFuncApiUrl(panelApiHostName, AuthUtils.GetNotificationsUrl);
			// Asks for a count of unread notifications for this panelist, with Action "count" and
			// IsRead false.
			var response = await httpClient.GetUnreadNotificationsCount(uri, token, new GetNotificationsUrlRequest {
				Action = "count",
				IsRead = false,
				PanelistId = panelistId
			}, ct, 2);
			return response;
		}

		protected async Task<PanelistProfileResponse> GetSingularPanelistProfile(String panelApiHostName, string panelistId, String token, CancellationToken ct) {

			var httpClient = HttpClient;
			var uri = await LookupFuncApiUrl(panelApiHostName, AuthUtils.GetProfileUrl);
			// Sends appInstallId as DeviceId with the panelist id.
			var response = await httpClient.GetPanelistProfile(uri, token, new PanelistProfileRequest() {
				PanelistId = panelistId,
				DeviceId = appInstallId
			}, ct, 2);
			return response;

		}

		protected async Task<PanelistProfileResponse> GetSwitchingPanelistProfile(String panelApiHostName, string panelistId, String token, CancellationToken ct) {

			var httpClient = HttpClient;
			var uri = await LookupFuncApiUrl(panelApiHostName, AuthUtils.GetProfileUrl);
			// Uses the GetPanelistProfile overload that takes appInstallId directly instead of a
			// PanelistProfileRequest.
			var response = await httpClient.GetPanelistProfile(uri, token, appInstallId, ct, 2);
			return response;

		}

		protected async Task<GetEquipmentTypeResponse> GetGetEquipmentTypeResponse(String panelApiHostName, string panelistId, String token, CancellationToken ct) {

			var httpClient = HttpClient;
			var uri = await LookupFuncApiUrl(panelApiHostName, AuthUtils.GetEquipmentTypeUrl);
			var response = await httpClient.GetEquipmentType(uri, token, new GetEquipmentTypeRequest() {
				PanelistId = panelistId
			}, ct, 2);
			return response;

		}

		protected async Task<GetContactInfoResponse> GetContactInfo(String panelApiHostName, string panelistId, String token, CancellationToken ct) {
			var httpClient = HttpClient;
			var uri = await LookupFuncApiUrl(panelApiHostName, AuthUtils.GetContactInfoUrl);
			var response = await httpClient.GetContactInfo(uri, token, new GetContactInfoRequest() {
				PanelistId = panelistId
			}, ct, 2);
			return response;
		}
		
		protected bool MatchesPanelistId(ReadOnlyHouseholdPanelistProfile p, string panelistId) {
			// Ordinal, case-sensitive comparison, so two null ids also match.
			return String.Equals(p.PanelistId, panelistId);
		}

		/// <summary>
		/// Cancellation is checked only once, before the fetch, because the token is not passed to
		/// RetrieveHouseholdProfile.
		/// </summary>
		protected async Task<CachedDataLoadStatus> LoadCachedData(CancellationToken ct) {
			const string cancelledResultMessage = "Activity has finished while loading data";

			try {
				if (ct.IsCancellationRequested) {
					return new DataLoadFailureResult(DataLoadFailure.Cancelled, cancelledResultMessage);
				}

				HouseholdProfileResponse householdProfileResponse;
				HouseholdProfile householdProfile;
				bool overall = false;
				string[] params_LoadCachedData = null;
				string msg_LoadCachedData = null;
					
				try {
					householdProfileResponse = await RetrieveHouseholdProfile();
					householdProfile = householdProfileResponse.HouseholdProfile;
					// The log line joins four fields with spaces: a label, the result, the HTTPS
					// status and the response text. Failure results reuse this line as their
					// message.
					params_LoadCachedData = new string[4];
					params_LoadCachedData[0] = "reading house hold profile";
					params_LoadCachedData[1] = householdProfileResponse.ResponseBlock.Result.ToString();
					params_LoadCachedData[2] = householdProfileResponse.ResponseBlock.HttpsStatus.ToString();
					params_LoadCachedData[3] = householdProfileResponse.ResponseBlock.Text;

					msg_LoadCachedData = string.Join(" ", params_LoadCachedData);


					App.Context.Log(msg_LoadCachedData);
					overall = false;

					// 200 OK means that the user still has a valid and active account. There are no excuses or exceptions
					if ((householdProfileResponse.ResponseBlock.Result == NativeApi.HttpResponseResult.Ok) &
						(householdProfileResponse.ResponseBlock.HttpsStatus == NativeApi.HttpStatusCode.Ok)) {
						if (householdProfile != null) {
							var loads = App.Context.GetHouseholdProfileData();
							overall = loads?.HasLoaded ?? false;
							overall = overall && householdProfile.PanelistProfiles.Length > 0;
						}
					}
				} catch (Exception loadHouseholdException) {
					// Because this catches every exception, a TaskCanceledException thrown by
					// RetrieveHouseholdProfile ends up here as a general failure and does not
					// reach the outer Cancelled handler.
					return new DataLoadFailureResult($"Exception loading house hold profile",
						loadHouseholdException);
				}


				// NoNetwork and UnableToConnect force success, returning whatever profile the
				// response carried.
				if ((householdProfileResponse.ResponseBlock.Result == NativeApi.HttpResponseResult.NoNetwork) ||
					(householdProfileResponse.ResponseBlock.Result == NativeApi.HttpResponseResult.UnableToConnect)) {
					App.Context.Log("no network connection. Using cached data");
					overall = true; // HACK.. the idle dialog setting survice request processing will check and wait for network so we are okay
				} else if (!overall) {
					if (householdProfileResponse.ResponseBlock.Result != NativeApi.HttpResponseResult.Ok) {
						return new DataLoadFailureResult($"{msg_LoadCachedData}");
					}

					if (householdProfileResponse.ResponseBlock.HttpsStatus != NativeApi.HttpStatusCode.Ok) {
						return new DataLoadFailureResult($"{msg_LoadCachedData}");
					}
				}

				return new DataLoadCompletedResult(householdProfile);
			} catch (TaskCanceledException) {
				return new DataLoadFailureResult(DataLoadFailure.Cancelled, cancelledResultMessage);
			}
		}

		/// <summary>
		/// Subclasses supply the household profile fetch. It takes no cancellation token.
		/// </summary>
		protected abstract Task<HouseholdProfileResponse> RetrieveHouseholdProfile();
	}
}

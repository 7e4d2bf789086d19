using System;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

using Android.App;
using Android.OS;

using Com.Caltavia.App.Sdk;
using Newtonsoft.Json;
using Wearable.Common;

using AWSConstants = Wearable.Droid.Phone.Constants;

namespace Wearable.Android
{
	public sealed partial class WearableApp : Caltavia.Android.CaltaviaApp, Application.IActivityLifecycleCallbacks, EncryptionUtils.IEnvLookupApiHelper, EncryptionUtils.IUserNameIdSaltHelper, IAppNotifier, Wearable.Common.Utils.IDcrObstructionHelper
	{
		private CancellationTokenSource? checkReminderHistoryCacheCts;
		private async Task CheckReminderHistoryCachedData()
		{
			// Only one drain loop may run. Cancelling the earlier source makes its pending purge,
			// send or delay throw and stop.
			checkReminderHistoryCacheCts?.Cancel();	// stop it if it is running
			checkReminderHistoryCacheCts?.Dispose();
			checkReminderHistoryCacheCts = null;

			// There is poassibility that the task is going to loop forever, so we need a way to stop it.
			NetMonitor.ConnectionEstablished -= OnConnectedToCheckReminderHistoryCache;
			if (NetMonitor.IsConnected)
			{
				checkReminderHistoryCacheCts = new CancellationTokenSource();
				var ct = checkReminderHistoryCacheCts.Token;
				while (true)
				{
					ReminderHistory? reminder;
					try
					{
						reminder = await OfflineCacheDB.PurgeReminderHistory(ct);
					}
					catch (System.OperationCanceledException)
					{
						// A cancelled purge becomes null, which ends the loop through the else
						// branch.
						reminder = null;
					}

					if (reminder != null)
					{
						NestingHttpResponse? response;
						try
						{
							response = await Wearable.Common.Utils.SendDcrReminderPingRequest(
								HttpClient, this, reminder.EventId,
								string.IsNullOrEmpty(reminder.Data) ? null : JsonConvert.DeserializeObject(reminder.Data, Dcr.ReminderEventTypeMapping[reminder.EventId]) as DcrReminderAbstractData);
						}
						catch (System.OperationCanceledException)
						{
							// The purge already took the item out of the store, so a cancelled
							// send must put it back or it is lost.
							_ = await OfflineCacheDB.AddReminderHistory(reminder.Timestamp, reminder.EventId, reminder.Data);
							return;
						}
						if (response?.StatusCode == HttpStatusCode.OK)	// normal case 1
						{
							continue;
						}
						else if (response?.StatusCode >= HttpStatusCode.BadRequest && response?.StatusCode < HttpStatusCode.InternalServerError)	// bad request, still normal case 2
						{
							continue;
						}
						else
						{
							// Any other outcome, including a null response, puts the item back for
							// a later try.
							_ = await OfflineCacheDB.AddReminderHistory(reminder.Timestamp, reminder.EventId, reminder.Data);
							if (!NetMonitor.IsConnected)
							{
								// Removing before adding keeps a single subscription while
								// offline.
								NetMonitor.ConnectionEstablished -= OnConnectedToCheckReminderHistoryCache;
								NetMonitor.ConnectionEstablished += OnConnectedToCheckReminderHistoryCache;
								return;
							}
						}

						try
						{
							// The next purge may return the item just requeued, so this pause
							// spaces out retries while still online.
							await Task.Delay(PostponeCheckReminderCacheInterval, ct);
						}
						catch (System.OperationCanceledException)
						{
							return;
						}
						reminder = null;
						response = null;
					}
					else
						return;
				}
			}
			else
			{
				NetMonitor.ConnectionEstablished += OnConnectedToCheckReminderHistoryCache;
			}
		}

		private CancellationTokenSource? checkFindMeterCacheCTS;
		private async Task CheckFindMeterResultCachedDataAsync(string userNameId, string appOwnerPanelistId)
		{
			// The CTS field and event subscriptions are changed without locks, so this must run on
			// the UI thread.
			CheckUIThread();

			checkFindMeterCacheCTS?.Cancel();	// stop it if it is running
			checkFindMeterCacheCTS?.Dispose();
			checkFindMeterCacheCTS = null;

			// There is poassibility that the task is going to loop forever, so we need a way to stop it.
			NetMonitor.ConnectionEstablished -= OnConnectedToCheckFindMeterCache;
			if (NetMonitor.IsConnected)
			{
				checkFindMeterCacheCTS = new CancellationTokenSource();
				var ct = checkFindMeterCacheCTS.Token;

				// If the token leftover in Realm storage is not equal to mine. that's meaning other account has been login
				// And the account associated with this CTS token must got logout, breaking from this cts is required
				// or DB manager will keep consuming the findmeterResult and ping to service by the credential stored.
				//
				// Or, changes of property might not be able to triggered in the Environment classes object which might cause
				// crashes of the app due to the missing token value in those properties.
				while (string.Equals(appOwnerPanelistId, AppOwnerProfile?.PanelistId))
				{
					FindMeterResult? findMeterResult;
					try
					{
						// The purge is scoped to userNameId, so only this user's cached results
						// are sent.
						findMeterResult = await OfflineCacheDB.PurgeFindMeterResult(userNameId, ct);
					}
					catch (System.OperationCanceledException)
					{
						findMeterResult = null;
					}
					if (findMeterResult != null)
					{
						SendFindMeterResultResponse? response;
						try
						{
							// The lambda ignores the refreshed tokens. The request reads its
							// credentials through the app instance it is given.
							response = await RefreshTokenAndExecute(
								async (cognitoToken, awsRefreshToken) => await WearableAppExtensions.SendFindMeterResultRequestAsync(HttpClient, this, findMeterResult));
						}
						catch (System.OperationCanceledException)
						{
							// put the findMeterResult back to DB
							_ = await OfflineCacheDB.AddFindMeterResult(findMeterResult);
							// Cancellation here ends the loop after restoring the item, so the
							// next run sends it again.
							return;
						}
						if (response?.StatusCode == HttpStatusCode.OK
							 || response?.ErrorCode == 210
							 || response?.ErrorCode == 136
							 || response?.ErrorCode == 115)
						{
							// If the response is 200, we consider that the findMeterResult has been processed by the server side

							// Also if any of the above error code is return that's meaning the request just to get pass through the AWS already but received negitive response from the donation service.
							// Discard the findMeterResult no matter what.
							continue;
						}
						else
						{
							// Every other status or error code keeps the result for retry.
							_ = await OfflineCacheDB.AddFindMeterResult(findMeterResult);


							if (!NetMonitor.IsConnected)
							{
								NetMonitor.ConnectionEstablished -= OnConnectedToCheckFindMeterCache;
								NetMonitor.ConnectionEstablished += OnConnectedToCheckFindMeterCache;
								return;
							}
						}

						try
						{
							await Task.Delay(PostponeCheckFindMeterCacheInterval, ct);
						}
						catch (System.OperationCanceledException)
						{
							return;
						}
						findMeterResult = null;
						response = null;
					}
					else
						return;
				}
			}
			else
			{
				// While offline no loop runs. Reconnecting starts it through the handler.
				NetMonitor.ConnectionEstablished += OnConnectedToCheckFindMeterCache;
			}
		}

		private TaskCompletionSource<AppInstallInfoResponse?>? appInstallInfoTcs;
		public async Task<bool> GetAppInstallInfoAndSetDateTimeProviderIfAsync()
		{
			Caltavia.Android.CaltaviaApp.CheckUIThread();
			// Callers on the UI thread queue up here. The finally block clears the field, so each
			// waiter wakes up and checks again before starting its own request.
			while (appInstallInfoTcs != null)
				await appInstallInfoTcs.Task; // wait for the old task to complete.

			appInstallInfoTcs = new TaskCompletionSource<AppInstallInfoResponse?>();
			try
			{
				var appInstallId = (await SettingsDB.GetGuidAsync("InstallationId")).ToString();
				var registrationToken = await SettingsDB.GetStringAsync("KeyRegistrationToken") ?? string.Empty;
				// AppVersion below comes out as "VersionName(VersionCode)", for example "2.1(57)".
				var pi = PackageManager!.GetPackageInfo(PackageName!, 0)!;
				var r = await RefreshTokenAndExecute(
					async (cognitoToken, awsRefreshToken) => await new AppInstallInfoRequest()
					{
						ClientId = AWSConstants.ClientId,
						AppVersion = $"{pi.VersionName}({pi.VersionCode})",
						AppDevice = Build.Model,
						AppDeviceMake = Build.Manufacturer,
						Os = $"Android {Build.VERSION.SdkInt}",
						CognitoToken = cognitoToken,
						AWSRefreshToken = awsRefreshToken,
						AppInstallId = appInstallId,
						RegistrationToken = registrationToken,
					}.SendAppInstallInfoRequestAsync(HttpClient, this));
				// This runs before the status check, so the server clock is adopted from any
				// response this method accepts, not only 200.
				SetRealDateTimeProviderFromHttpResponseIf(r);
				var ok = r?.StatusCode == System.Net.HttpStatusCode.OK;
				if (ok)
					AppInstallInfo = new ReadOnlyAppInstallInfoResponseData(r!.Body);
				// The result is set before the finally block clears the field, so every waiter is
				// released. On failure the catch sets null instead, so waiters never hang.
				appInstallInfoTcs.SetResult(r);
				return ok;
			}
			catch
			{
				appInstallInfoTcs.SetResult(null);
				return false;
			}
			finally
			{
				if (appInstallInfoTcs != null)
					appInstallInfoTcs = null;
			}
		}
	}
}

using System;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Firebase.RemoteConfig;
using Caltavia.Android;
using Newtonsoft.Json;
using Wearable.Common;
using static Wearable.Common.Settings;
using Xamarin.Essentials;
using static Wearable.Android.Resource;

namespace Wearable.Android
{
    public abstract partial class WearableAppActivity : CaltaviaAppActivity<WearableApp>
    {
        /// <summary>
        /// The result of checking if the device supports getting data from backend.
        /// </summary>
        protected enum VersionCheckStatus
        {
            /// <summary>
            /// The device supports getting data from the backend.
            /// </summary>
            UpToDate,

            /// <summary>
            /// The device does not support getting data from the backend because its operating system
            /// is out of date.
            /// </summary>
            OutOfDate,

            /// <summary>
            /// The device may or may not support getting data from the backend, but the version check
            /// could not be completed because there is a network error. The only way to perform
            /// another version check is to restart the app.
            /// </summary>
            CheckFailed,

            /// <summary>
            /// The version check was cancelled, e.g. if the user clicked "Go to Home Screen".
            /// </summary>
            CheckCancelled,
        }

        /// <summary>
        /// Request code of the authorization grant screens ValidateUser starts for a result.
        /// </summary>
        protected enum GrantCarouselRequestCode
        {
            RequestCode = 5015,
        }

        /// <summary>
        /// Result of confirming if we need to load personal data at this time.
        /// </summary>
        protected enum CachedDataLoadStatus
        {
            /// <summary>
            /// Data was sucessfully retrieved and processed.
            /// </summary>
            Success,

            /// <summary>
            /// The load failed because of generic network or service failure.
            /// </summary>
            GenericFailure,

            /// <summary>
            /// The load failed because the backend is down.
            /// </summary>
            BackendDown,

            /// <summary>
            /// The load failed because the session has expired.
            /// </summary>
            SessionExpired,

            /// <summary>
            /// The load failed because the user is using the wrong meter.
            /// </summary>
            WrongEquipment,
        }


        /// <summary>
        /// Validates the current user's profile.
        /// </summary>
        /// <param name="profile">The user's profile.</param>
        /// <remarks>
        /// This method may display the authorization grant carousel or a warning popup.
        /// </remarks>
        protected async Task ValidateUser(ReadOnlyHouseholdPanelistProfile profile)
        {
            CheckUIThread();

            Wearable.Common.ValidateUserResponse response = null;

            // Profiles under 13 go straight to the authorization grant screen with no backend
            // validation and no waiting animation.
            if (profile.Age < 13)
            {
                Intent newUserIntent = new Intent(this, typeof(AuthorizationGrantActivity)).SetAction(Actions.AuthGrantAdd).
                    PutExtra("ExtraProfile", JsonConvert.SerializeObject(profile.ToPanelistProfile()));
                StartActivityForResult(newUserIntent, (int)GrantCarouselRequestCode.RequestCode);
            }
            else
            {
                ShowWaitingAnimation(false, Resource.String.wait_please);
                string userName = await GetPanelistIdUserName(profile.PanelistId);
                (EnvironmentLookupResponse r, Uri u) = await LookupAuthApiUrl(Intent.GetStringExtra("ExtraUserNameId") ?? AppOwnerProfile?.PanelistId, AuthUtils.GetValidateUserUrl);

                PanelHttpResponse<object> panelResponse = null;
                // A null URL means the environment lookup did not produce an endpoint, so the
                // lookup's own response, if any, stands in for the validation result and drives
                // the same status and error handling below.
                if (u == null)
                {
                    panelResponse = r?.CastBody<object>();
                }
                else
                {
                    // The meter serial is upper-cased with the invariant culture so the request
                    // does not depend on the device locale; a null serial stays null.
                    ValidateUserRequest request = new ValidateUserRequest { PanelistId = userName, MeterSerial = profile.MeterSerial?.ToUpperInvariant(), Environment = r?.Body?.Environment };
                    response = await HttpClient.ValidateUser(u.ToString(), request);
                    panelResponse = response?.CastBody<object>();
                }

                // The waiting animation is hidden on every path that shows it, before the
                // foreground check, so it never stays up behind the next screen or popup.
                HideWaitingAnimation(false);

                // Waits until the activity is resumed again, because the awaits above can outlast
                // a pause; when it is no longer in the foreground, no screen or popup is opened
                // and the result is dropped.
                bool stillInForeground = await WaitForResumedStateAsync();

                if (stillInForeground)
                {
                    if (panelResponse?.StatusCode == HttpStatusCode.OK)
                    {
                        // An OK status whose body is not a ValidateUserResponseData, including a
                        // null body, is treated as a temporary network error rather than trusted.
                        if (!(panelResponse.Body is ValidateUserResponseData body))
                            ShowTemporaryNetworkErrorPopup();
                        else if (body.IsExistingUser)
                            // Show rewards grant pop-up
                            StartActivityForResult(new Intent(this, typeof(AuthorizationGrantActivity)).SetAction(Actions.AuthGrantAdd).PutExtra("ExtraProfile", JsonConvert.SerializeObject(profile.ToPanelistProfile())), (int)GrantCarouselRequestCode.RequestCode);
                        else
                            // Display New User Onboarding Screen instead of Authorization Popup
                            StartActivityForResult(new Intent(this, typeof(AuthGrantOnboardingActivity)).PutExtra("ExtraProfile", JsonConvert.SerializeObject(profile.ToPanelistProfile())), (int)GrantCarouselRequestCode.RequestCode);
                    }
                    else
                    {
                        int? errorCode = panelResponse?.ErrorCode;
                        // A null error code, as when no response came back at all, falls to the
                        // default branch.
                        switch (errorCode)
                        {
                            // Error 192 opens the same authorization grant screen as an existing
                            // user.
                            case 192:
                                StartActivityForResult(new Intent(this, typeof(AuthorizationGrantActivity)).SetAction(Actions.AuthGrantAdd).PutExtra("ExtraProfile", JsonConvert.SerializeObject(profile.ToPanelistProfile())), (int)GrantCarouselRequestCode.RequestCode);
                                break;

                            // Errors 188, 189 and 190 all open the new user onboarding screen, as
                            // for a user who is not yet known.
                            case 188:
                            case 189:
                            case 190:
                                StartActivityForResult(new Intent(this, typeof(AuthGrantOnboardingActivity)).PutExtra("ExtraProfile", JsonConvert.SerializeObject(profile.ToPanelistProfile())), (int)GrantCarouselRequestCode.RequestCode);
                                break;

                            case 301:
                                ShowErrorPopup(Resource.String.client_version_too_old);
                                break;

                            default:
                                // Only an explicit false from the monitor counts as offline;
                                // otherwise a non-OK inner response is reported as the backend
                                // being down, and anything else as a temporary network error.
                                if (NetMonitor.IsConnected == false)
                                    ShowErrorPopup(Resource.String.authorization_device_no_internet);
                                else if (panelResponse?.InnerResponse != null && panelResponse.InnerResponse.StatusCode != HttpStatusCode.OK)
                                    ShowErrorPopup(Resource.String.authorization_backend_down);
                                else
                                    ShowTemporaryNetworkErrorPopup();
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks whether or not the device supports getting data from the backend.
        /// </summary>
        /// <param name="ct">Cancels waiting for a decision.</param>
        /// <returns>The outcome of the version check.</returns>
        protected virtual async Task<VersionCheckStatus> StartVersionCheck(CancellationToken ct)
        {
            CheckUIThread();

            FirebaseRemoteConfig remoteConfig = Firebase.RemoteConfig.FirebaseRemoteConfig.Instance;
            // The latest version name comes from Remote Config and is only shown in the message;
            // no comparison with the installed version is made here.
            string appVersion = remoteConfig.GetString("latest_app_version_name");

            var tcs = new TaskCompletionSource<VersionCheckStatus>();

            // The popup cannot be cancelled by back, and with the outside-touch setting below it
            // stays until the app leaves it, which keeps the app blocked behind the update prompt.
            var popup = new WearableAlertBuilder(this).SetCancelable(false)
                                                            .SetTitle(Resource.String.dialog_update_fail_title)
                                                            .SetMessage(GetString(Resource.String.dialog_update_fail_new_message, GetString(Resource.String.dialog_update_fail_go_to_home), appVersion))
                                                            .SetPositiveButton(Resource.String.go_to_playstore, delegate
            {
                // Platform.CurrentActivity is used so the store opens from whichever activity is
                // current when the button is pressed.
                Platform.CurrentActivity.StartActivity(new Intent(Intent.ActionView, global::Android.Net.Uri.Parse("market://details?id=com.caltavia.companionapp")));
                return;
            }).Create();

            popup.SetCanceledOnTouchOutside(false);

            ShowPopup(popup, DefaultPopupShowPriority);

            // Yield until a decision has been made.
            using (ct.Register(() => tcs.TrySetCanceled()))
            {
                // Cancelling the token cancels the task source, so this await throws
                // OperationCanceledException rather than returning CheckCancelled.
                VersionCheckStatus status = await tcs.Task;
                return status;
            }
        }

        /// <summary>
        /// Shows the language selection popup.
        /// </summary>
        protected async Task StartLanguagePopup()
        {
            CheckUIThread();

            await GetLanguage();
            // The language list is loaded before the popup is shown so that it opens with its
            // entries filled.
            ShowPopup(languagePopup, DefaultPopupShowPriority);
        }

        /// <summary>
        /// Shows the waiting popup.
        /// </summary>
        protected async Task StartWaitingPopup()
        {
            CheckUIThread();

            // The popup is shown only if the activity is resumed and at least one caller still
            // holds the waiting reference count, since it may have dropped to zero during the
            // wait.
            if (await WaitForResumedStateAsync() && waitingPopupRefCount > 0)
                ShowPopup(waitingPopup, DefaultPopupShowPriority);
        }
    }
}

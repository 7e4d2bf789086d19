/*
 * Each method follows the same path to reach the panel API. It takes the user name from the
 * decoded token, or falls back to the app owner's panelist id if there is none. It passes that
 * name to LookupFuncApiUrl with an AuthUtils URL builder for the endpoint, then calls the matching
 * HttpClient method with the token and a request object. A missing user name or an unresolved URL
 * gives null. Exceptions from decoding, lookup or the HTTP call are not caught and reach the
 * caller. Every await uses ConfigureAwait(false), so continuations do not return to the caller's
 * context.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Com.Caltavia.App.Sdk;
using Caltavia.Android;
using Wearable.Common;
using static Wearable.Common.EncryptionUtils;
using static Wearable.Common.Utils;

namespace Wearable.Android
{
    public sealed partial class WearableApp : CaltaviaApp, // NOSONAR
        IEnvLookupApiHelper,
        IUserNameIdSaltHelper,
        IAppNotifier,
        IDcrObstructionHelper
    {
        /// <summary>
        /// The panelistId and appInstallId go into the request body as is, and panelistId may
        /// differ from the user name used for the URL lookup.
        /// </summary>
        public async Task<PanelistProfileResponse?> GetPanelistProfile
            (string? panelistId, string? appInstallId, string token, string panelApiHostName)
        {
            // A null or empty token skips decoding, so the owner fallback applies. For example,
            // with token "" and owner panelist id "P1", userNameId is "P1".
            AWSTokenInfo? decodedToken = !string.IsNullOrEmpty(token) ?
                await AuthUtils.DecodeTokenAsync(token).ConfigureAwait(false) : null;
            // A user name decoded from the token takes priority over the owner's panelist id.
            string? userNameId = decodedToken?.UserName ?? AppOwnerProfile?.PanelistId;
            // Without a user name, no lookup or network call is made.
            if (!string.IsNullOrEmpty(userNameId))
            {
                (EnvironmentLookupResponse _, Uri? url) = await LookupFuncApiUrl(userNameId,
                        panelApiHostName, AuthUtils.GetProfileUrl).ConfigureAwait(false);
                // A null URL from the lookup falls through to the null return.
                if (url != null)
                {
                    PanelistProfileResponse response = await HttpClient
                        .GetPanelistProfile(url.ToString(), token,
                            new PanelistProfileRequest
                            {
                                PanelistId = panelistId,
                                DeviceId = appInstallId
                            })
                        .ConfigureAwait(false);
                    return response;
                }
            }

            // Null covers both the missing user name and the missing URL, so callers cannot tell
            // these cases apart.
            return null;
        }

        /// <summary>
        /// hhId is sent unchecked as HouseholdId; only the lookup user name is validated.
        /// </summary>
        public async Task<HouseholdProfileResponse?> GetHouseholdProfile
                (string hhId, string token, string panelApiHostName)
        {
            AWSTokenInfo? decodedToken = !string.IsNullOrEmpty(token) ?
                await AuthUtils.DecodeTokenAsync(token).ConfigureAwait(false) : null;
            string? userNameId = decodedToken?.UserName ?? AppOwnerProfile?.PanelistId;
            if (!string.IsNullOrEmpty(userNameId))
            {
                (EnvironmentLookupResponse _, Uri? url) = await LookupFuncApiUrl(userNameId,
                        panelApiHostName, AuthUtils.GetHouseholdProfileUrl).ConfigureAwait(false);
                if (url != null)
                {
                    HouseholdProfileResponse response = await HttpClient
                        .GetHouseholdProfile(url.ToString(), token,
                            new HouseholdProfileRequest
                            {
                                HouseholdId = hhId,
                            })
                        .ConfigureAwait(false);
                    return response;
                }
            }

            return null;
        }

        /// <summary>
        /// The request carries only the caller's panelistId; the token's user name serves only to
        /// find the URL.
        /// </summary>
        public async Task<GetContactInfoResponse?> GetContactInfo
                (string panelistId, string token, string panelApiHostName)
        {
            AWSTokenInfo? decodedToken = !string.IsNullOrEmpty(token) ?
                await AuthUtils.DecodeTokenAsync(token).ConfigureAwait(false) : null;
            string? userNameId = decodedToken?.UserName ?? AppOwnerProfile?.PanelistId;
            if (!string.IsNullOrEmpty(userNameId))
            {
                (EnvironmentLookupResponse _, Uri? url) = await LookupFuncApiUrl(userNameId,
                        panelApiHostName, AuthUtils.GetContactInfoUrl).ConfigureAwait(false);
                if (url != null)
                {
                    GetContactInfoResponse response = await HttpClient
                        .GetContactInfo(url.ToString(), token,
                            new GetContactInfoRequest
                            {
                                PanelistId = panelistId
                            })
                        .ConfigureAwait(false);
                    return response;
                }
            }

            return null;
        }

        /// <summary>
        /// The cancellation token reaches only the HTTP send, so token decoding and URL lookup
        /// cannot be cancelled through it.
        /// </summary>
        public async Task<SendFindMeterResultResponse?> SendFindMeterResult
            (FindMeterResult findMeterResult, string idToken, string panelApiHostName, CancellationToken ct)
        {
            AWSTokenInfo? decodedToken = !string.IsNullOrEmpty(idToken) ?
                await AuthUtils.DecodeTokenAsync(idToken).ConfigureAwait(false) : null;
            string? userNameId = decodedToken?.UserName ?? AppOwnerProfile?.PanelistId;
            if (!string.IsNullOrEmpty(userNameId))
            {
                (_, Uri? url) = await LookupFuncApiUrl(userNameId,
                        panelApiHostName, AuthUtils.GetFindMeterResultUrl).ConfigureAwait(false);
                if (url != null)
                {
                    // Start and end times are converted to UTC before sending. This call takes the
                    // request before the token, unlike the getters, and adds a trailing argument
                    // of 2.
                    SendFindMeterResultResponse response =
                        await HttpClient.SendFindMeterResult(url.ToString(), new SendFindMeterResultRequest
                            {
                                PanelistId = findMeterResult.SubjectPanelistId,
                                StartTime = findMeterResult.StartTime.ToUniversalTime(),
                                EndTime = findMeterResult.EndTime.ToUniversalTime(),
                                StatusStr = findMeterResult.Status
                            }, idToken, ct, 2).ConfigureAwait(false);
                    return response;
                }
            }
            // As in the other methods, null means no user name or no resolved URL.
            return null;
        }
    }
}

/*
 * Refreshes cached panelist data from the backend and reports each outcome as a
 * CachedDataLoadStatus. Each loader must start on the UI thread and sends its request, mostly
 * through RefreshTokenAndExecute. It passes the response to
 * SetRealDateTimeProviderFromHttpResponseIf and, except for the household load, to
 * AddEchoCallResultExtra, then publishes the result to a shared property or the offline cache.
 * Error code 301 maps to BackendDown, session expiry to SessionExpired, and other failures to
 * GenericFailure. The contact-info and away-from-home loaders key on PanelistProfile, which
 * LoadSelfProfileAsync sets, and contact info fails without it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Caltavia.Android;
using Wearable.Common;

namespace Wearable.Android
{
    public abstract partial class WearableAppActivity : CaltaviaAppActivity<WearableApp>
    {
        /// <summary>
        /// Only SessionExpiredException is caught here, so any other exception from the request or
        /// panelist loads reaches the caller.
        /// </summary>
        public async Task<CachedDataLoadStatus> LoadHouseholdProfileAsync(CancellationToken ct)
        {
            CheckUIThread();

            try
            {
#pragma warning disable CS0618
                // The obsolete-member warning is suppressed from this point on in the file.
                var response = await GetPanelistProfiles(ct);
                SetRealDateTimeProviderFromHttpResponseIf(response);
                if (response?.StatusCode == HttpStatusCode.OK && response.Body is HouseholdProfile profile)
                {
                    if (profile.Panelists != null)
                    {
                        // All panelists are completed concurrently, and cancellation is checked
                        // only after every load finishes, so a cancelled run publishes nothing
                        // rather than a partial household.
                        await Task.WhenAll(profile.Panelists.Select(LoadFullIfNecessaryAsync));
                        if (ct.IsCancellationRequested)
                            return CachedDataLoadStatus.GenericFailure;
                    }
                    HouseholdProfile = new ReadOnlyHouseholdProfile(profile);
                    return CachedDataLoadStatus.Success;
                }
                else
                {
                    // A null response also lands here and yields GenericFailure, because its
                    // ErrorCode compares as null.
                    return response?.ErrorCode == 301
                        ? CachedDataLoadStatus.BackendDown
                        : CachedDataLoadStatus.GenericFailure;
                }
            }
            catch (SessionExpiredException)
            {
                return CachedDataLoadStatus.SessionExpired;
            }
        }

        public async Task<CachedDataLoadStatus> LoadPanelistContactInfoAsync(CancellationToken ct)
        {
            CheckUIThread();

            // The id is captured before awaiting so the result can later be matched against
            // whatever profile is current when the call returns.
            var panelistId = PanelistProfile?.PanelistId;
            if (string.IsNullOrEmpty(panelistId))
                return CachedDataLoadStatus.GenericFailure;
            GetContactInfoResponse response;
            try
            {
                // The lambda ignores the pid supplied by RefreshTokenAndExecute and always asks
                // for the captured panelistId.
                response = await RefreshTokenAndExecute(async (tokenId, pid) => await GetContactInfo(panelistId, tokenId, ct: ct));
                SetRealDateTimeProviderFromHttpResponseIf(response);
            }
            catch (OperationCanceledException)
            {
                return CachedDataLoadStatus.GenericFailure;
            }
            catch (SessionExpiredException)
            {
                return CachedDataLoadStatus.SessionExpired;
            }

            AddEchoCallResultExtra(response);

            if (response?.StatusCode == HttpStatusCode.OK && response.Body is var info && info != null)
            {
                // If the active profile changed during the request, the contact info is dropped
                // but the load still reports Success.
                if (string.Equals(PanelistProfile?.PanelistId, panelistId))
                    PanelistContactInfo = new ReadOnlyContactInfo(info);
                return CachedDataLoadStatus.Success;
            }
            else
            {
                return response?.ErrorCode == 301
                    ? CachedDataLoadStatus.BackendDown
                    : CachedDataLoadStatus.GenericFailure;
            }
        }

        public async Task<CachedDataLoadStatus> LoadSelfProfileAsync(CancellationToken ct)
        {
            CheckUIThread();

            var panelistId = PanelistProfile?.PanelistId;
            var appInstallationId = (await PersistentSettings.GetGuidAsync("InstallationId")).ToString();
            // Stays GenericFailure unless the G2 branch sets WrongEquipment, and is returned when
            // no profile body arrives.
            var loadStatus = CachedDataLoadStatus.GenericFailure;
            PanelistProfileResponse profileResponse;
            try
            {
                if (IsLoggedInAsAdmin)
                {
                    // With no current profile, an admin falls back to the stored app-owner id.
                    var pid = string.IsNullOrEmpty(panelistId) ? (await PersistentSettings.GetStringAsync("AppOwnerPanelistId")) : panelistId;
                    if (string.IsNullOrEmpty(pid))
                        return CachedDataLoadStatus.GenericFailure;

                    var equipmentResponse = await RefreshTokenAndExecute(async (tokenId, p) => await GetEquipmentType(pid, tokenId));
                    AddEchoCallResultExtra(equipmentResponse);

                    // Matches only a non-null body of this type and binds its EquipmentType.
                    if (equipmentResponse?.Body is GetEquipmentTypeResponseData
                        {
                            EquipmentType: var equipmentType
                        })
                    {
                        switch (equipmentType)
                        {
                            case PanelistEquipmentType.Wearable:
                            case PanelistEquipmentType.Untyped:
                                profileResponse = await RefreshTokenAndExecute(async (tokenId, p) => await GetProfile(pid, appInstallationId, tokenId));
                                break;

                            case PanelistEquipmentType.G2:
                                loadStatus = CachedDataLoadStatus.WrongEquipment;
                                profileResponse = null;
                                break;

                            // Any other equipment type leaves no response, which later yields
                            // GenericFailure.
                            default:
                                profileResponse = null;
                                break;
                        }
                    }
                    else
                        profileResponse = null;
                }
                else
                {
                    // Non-admins use the pid supplied by RefreshTokenAndExecute rather than the
                    // captured panelistId.
                    profileResponse = await RefreshTokenAndExecute(async (tokenId, pid) => await GetProfile(pid, appInstallationId, tokenId));
                }
                SetRealDateTimeProviderFromHttpResponseIf(profileResponse);
            }
            catch (OperationCanceledException)
            {
                return CachedDataLoadStatus.GenericFailure;
            }
            catch (SessionExpiredException)
            {
                return CachedDataLoadStatus.SessionExpired;
            }

            AddEchoCallResultExtra(profileResponse);

            PanelistProfile profile;
            // Short-circuiting means profile is assigned only when the status is OK.
            if (profileResponse?.StatusCode != HttpStatusCode.OK || (profile = profileResponse?.Body) == null)
            {
                // Example: a G2 admin with no error code gets WrongEquipment, while error code 301
                // overrides it with BackendDown.
                return profileResponse?.ErrorCode == 301
                    ? CachedDataLoadStatus.BackendDown
                    : loadStatus;
            }
            // The local avatar is attached before the profile is wrapped read-only.
            var panelistIcon = await GetLocalAvatar(profile.PanelistId);
            profile.ProfileIcon = panelistIcon;
            if (ct.IsCancellationRequested)
                return CachedDataLoadStatus.GenericFailure;
            // An empty id marks the first load, so the profile becomes both current and app owner,
            // and a non-admin without stored notifications gets welcome ones.
            if (string.IsNullOrEmpty(panelistId))
            {
                PanelistProfile = AppOwnerProfile = new ReadOnlyPanelistProfile(profile);
                var needsWelcomeNotifications = !IsLoggedInAsAdmin && !await OfflineCacheDB.AreNotificationsPresent(profile.PanelistId);
                if (needsWelcomeNotifications)
                    await SetupWelcomeNotifications(profile.PanelistId);
            }
            else if (string.Equals(profile.PanelistId, panelistId))
            {
                // If a different panelist became current meanwhile, the fetched profile is
                // discarded, yet Success is still returned.
                PanelistProfile = new ReadOnlyPanelistProfile(profile);
            }
            return CachedDataLoadStatus.Success;
        }

        public async Task<CachedDataLoadStatus> LoadPanelistAwayFromHomeAsync(CancellationToken ct)
        {
            CheckUIThread();

            try
            {
                var panelistId = PanelistProfile?.PanelistId;
                // Pages are requested from 0 upward until one comes back empty.
                var responsePage = 0;
                IEnumerable<GetAwayFromHomeRecord> allRecords;
                do
                {
                    // The lambda reads responsePage when it runs, which is within this iteration,
                    // so it sees the current page number.
                    var response = await RefreshTokenAndExecute(async (tokenId, pid) => await GetAwayFromHomeActivity(pid, tokenId, responsePage));
                    if (ct.IsCancellationRequested)
                        return CachedDataLoadStatus.GenericFailure;
                    SetRealDateTimeProviderFromHttpResponseIf(response);
                    AddEchoCallResultExtra(response);
                    if (response?.StatusCode != HttpStatusCode.OK)
                    {
                        return response?.ErrorCode == 301
                            ? CachedDataLoadStatus.BackendDown
                            : CachedDataLoadStatus.GenericFailure;
                    }
                    if (response.Body is GetAwayFromHomeResponseData { Payloads: IEnumerable<GetAwayFromHomeRecord> {} payloads })
                    {
                        // Records with a blank PanelistID are dropped before each page is cached
                        // under the current panelist's id.
                        var records = payloads.Where(x => !string.IsNullOrWhiteSpace(x?.PanelistID)).Select(x => new ReadOnlyAwayFromHomeRecord(x)).ToList();
                        OfflineCacheDB.StoreAwayFromHomeRecords(panelistId, records);
                        // The loop test uses the unfiltered payloads, so a page whose records were
                        // all filtered out still fetches the next page. Example: page 0 returns 3
                        // records and page 1 returns none, which gives two requests and Success.
                        allRecords = payloads;
                        responsePage++;
                    }
                    else
                    {
                        // A body without payloads ends the loop and still counts as Success.
                        allRecords = null;
                    }
                } while (allRecords?.Any() == true);
                return CachedDataLoadStatus.Success;
            }
            catch (SessionExpiredException)
            {
                return CachedDataLoadStatus.SessionExpired;
            }
            catch (OperationCanceledException)
            {
                return CachedDataLoadStatus.GenericFailure;
            }
        }
    }
}

/*
 * Lets the user review a draft travel plan and submit it as a new plan or as an edit of an
 * existing one. OnCreate reads the intent action and the JSON extras into the draft and the
 * optional edited plan, and binds a list that shows the draft's members. The list is refreshed
 * whenever cached data, the household profile or the resumed state changes. Confirm builds a
 * change request, sends it with a refreshed token, and then either reloads the travel plans or
 * patches the cached list through UpdateTravelPlansManually before opening the result screen.
 * Cancel returns to the travel plan screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using AndroidX.RecyclerView.Widget;
using Wearable.Common;
using Caltavia.Android;
using Android.Content.Res;
using static Wearable.Common.WearableAppTrace;
using Newtonsoft.Json;

namespace Wearable.Android
{
    [Activity(Label = "@string/travel_plan_confirmation", WindowSoftInputMode = global::Android.Views.SoftInput.AdjustResize | global::Android.Views.SoftInput.StateHidden, Theme = "@style/Theme.WearableApp", ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait)]
    public sealed class TravelPlansConfirmationActivity : TravelPlanBaseActivity
    {
        private OneClickButton confirmButton;
        private OneClickButton cancelButton;
        private TravelPlanConfirmationAdapter confirmationAdapter;
        private DraftTravelPlan draftTravelPlan;
        private ReadOnlyTravelPlan editedTravelPlan;

        protected override Screen ScreenId => Screen.TravelPlanConfirmation;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_travel_plan_confirmation);

            // Create leaves editedTravelPlan null, Edit deserializes the existing plan from its
            // extra, and any other action throws, so the activity never runs without a known mode.
            switch (Intent.Action)
            {
                case var action when action == Actions.CreateTravelPlan: editedTravelPlan = null; break;
                case var action when action == Actions.EditTravelPlan: editedTravelPlan = new ReadOnlyTravelPlan(JsonConvert.DeserializeObject<TravelPlan>(Intent.GetStringExtra("ExtraEditedTravelPlan"))); break;
                default: throw new NotSupportedException();
            }
            // Both modes need the draft extra, because UpdateMembersListAdapter and
            // UpdateTravelPlansManually read its dates and members.
            draftTravelPlan = JsonConvert.DeserializeObject<DraftTravelPlan>(Intent.GetStringExtra("ExtraTravelPlan"));

            confirmButton = FindViewById<OneClickButton>(Resource.Id.btn_confirm);
            cancelButton = FindViewById<OneClickButton>(Resource.Id.btn_cancel);

            var travelPlanMembersRecyclerView = FindViewById<RecyclerView>(Resource.Id.rvTravelPlanConfirmationMembers);
            travelPlanMembersRecyclerView.SetLayoutManager(new LinearLayoutManager(this));
            travelPlanMembersRecyclerView.SetAdapter(confirmationAdapter = new TravelPlanConfirmationAdapter());
        }

        protected override void OnCacheDataLoaded(Bundle savedInstanceState)
        {
            base.OnCacheDataLoaded(savedInstanceState);
            UpdateMembersListAdapter();
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Handlers are attached here and detached in OnPause, so each resume adds exactly one
            // subscription and a paused screen reacts to no clicks.
            confirmButton.Click += OnConfirmPlanClicked;
            cancelButton.Click += OnCancelPlanClicked;
            confirmationAdapter.ContactPRS += CallPanelRelationsTeam;

            UpdateMembersListAdapter();
        }

        protected override void OnPause()
        {
            base.OnPause();
            confirmButton.Click -= OnConfirmPlanClicked;
            cancelButton.Click -= OnCancelPlanClicked;
            confirmationAdapter.ContactPRS -= CallPanelRelationsTeam;
        }

        private void OnConfirmPlanClicked(object sender, EventArgs args)
        {
            this.DisallowForAdmin<TravelPlansConfirmationActivity>(act => act.SendTravelPlan());
        }

        private async Task SendTravelPlan()
        {
            CheckUIThread();
            // The request is built from both the draft and the edited plan, so an edit can carry
            // update and remove changes as well as new ones.
            var request = Common.Utils.CreateSendTravelPlanRequest(draftTravelPlan, editedTravelPlan);
            ShowWaitingAnimation(false, Resource.String.updating_away_from_home_plan);
            try
            {
                // The token and host name passed to the lambda come from RefreshTokenAndExecute,
                // and the endpoint URL is looked up from that host before sending.
                var resp = await RefreshTokenAndExecute(async (idToken, panelApiHostName) =>
                {
                    var httpClient = HttpClient;
                    var url = await LookupFuncApiUrl(panelApiHostName, AuthUtils.GetAwayFromHomeUrl);
                    return await httpClient.SendAwayFromHomeInfo(url, idToken, request);
                });

                // A null response fails the property pattern, so it counts as not successful.
                var success = resp is { StatusCode: System.Net.HttpStatusCode.OK };
                if (!success && resp is { ErrorCode: WearableAPI.Status.ExistingCommunityHousehold })
                {
                    ShowErrorPopup(Resource.String.another_member_from_your_community_believes_they_are_the_primary_occupant);
                    HideWaitingAnimation(false);
                    return;
                }

                // If the awayFromHome result is success, but there is no NewAwayFromHomeRequest on the Request,
                // then this is a modification since the creation date was created a long time ago.
                // In this case, we need to manually update the database
                var isModification = !success || request.ChangeRequests.Any(cr => cr is NewAwayFromHomeRequest);
                // cacheStatus stays null when no fetch runs, so dataLoadSuccess below is false and
                // the success path falls back to the manual update.
                CachedDataLoadStatus? cacheStatus = null;
                if (isModification)
                {
                    var loadStatus = await FetchTravelPlans();
                    cacheStatus = loadStatus;
                }
                var dataLoadSuccess = cacheStatus == CachedDataLoadStatus.Success;

                HideWaitingAnimation(false);
                // A session expiry reported by the fetch takes precedence over a successful send.
                if (cacheStatus == CachedDataLoadStatus.SessionExpired)
                    ShowSessionExpiredPopup();
                else if (success)
                {
                    if (!dataLoadSuccess)
                    {
                        // The cached list is copied so it can be changed and then stored back as a
                        // read-only list.
                        var travelPlans = TravelPlans?.ToList() ?? new List<ReadOnlyTravelPlan>();
                        UpdateTravelPlansManually(travelPlans, request);
                        TravelPlans = travelPlans.AsReadOnly();
                    }

                    StartActivity(new Intent(this, typeof(TravelPlansResultActivity))
                        .PutExtra("ExtraTravelPlanResult", true));
                }
                else
                {
                    // haveProblem is null when the response, body or details are missing, hence
                    // the explicit == true check. Only a detail with status 202 shows the
                    // change-failed popup. Otherwise a failed result screen is opened.
                    var haveProblem = resp?.Body?.Details?.Any(pStatus => pStatus.StatusCode == 202);
                    if (haveProblem == true)
                        ShowChangeTravelPlanFailedPopup();
                    else
                        StartActivity(new Intent(this, typeof(TravelPlansResultActivity))
                            .PutExtra("ExtraTravelPlanResult", false));
                }
            }
            catch (SessionExpiredException)
            {
                // Show Session Expired Popup
                HideWaitingAnimation(false);
                ShowSessionExpiredPopup();
            }
        }

        private void UpdateTravelPlansManually(List<ReadOnlyTravelPlan> travelPlans, SendAwayFromHomeRequest request)
        {
            CheckUIThread();

            // The plan being edited is found by its start and end dates. It is removed so that its
            // members can be carried over into the rebuilt plan.
            var replacementTP = travelPlans.FirstOrDefault(tp =>
                tp.StartDate == editedTravelPlan?.StartDate && tp.EndDate == editedTravelPlan?.EndDate);
            List<TravelPlanMemberInfo> newTravelPlanMembers;
            if (replacementTP != null)
            {
                travelPlans.Remove(replacementTP);
                newTravelPlanMembers = replacementTP.ToTravelPlan().Members;
            }
            else
                newTravelPlanMembers = new List<TravelPlanMemberInfo>();

            // Changes are applied in request order. New panelists are added at version 1, updated
            // panelists get their version raised by one if present, and removed panelists are
            // dropped by id.
            request.ChangeRequests.ForEach(cr =>
            {
                switch (cr)
                {
                    case NewAwayFromHomeRequest newRequest:
                        newRequest.ChangeInfo.ForEach(info =>
                        {
                            newTravelPlanMembers.Add(new TravelPlanMemberInfo
                            {
                                PanelistId = info.PanelistId,
                                Version = 1,
                                HistoryId = null
                            });
                        });
                        break;
                    case UpdateAwayFromHomeRequest updateRequest:
                        updateRequest.ChangeInfo.ForEach(info =>
                        {
                            var newMember = newTravelPlanMembers.FirstOrDefault(m => string.Equals(m.PanelistId, info.PanelistId));
                            if (newMember != null)
                                ++newMember.Version;
                        });
                        break;
                    case RemoveAwayFromHomeRequest removeRequest:
                        removeRequest.ChangeInfo.ForEach(info =>
                        {
                            newTravelPlanMembers.RemoveAll(m => string.Equals(m.PanelistId, info.PanelistId));
                        });
                        break;
                }
            });

            // This finds the first plan that starts after the draft, or starts on the same day and
            // ends on or after it, which keeps the list ordered by start and then end date. For
            // example, with plans starting on the 1st and the 10th, a draft starting on the 5th
            // gets index 1 and is inserted before the 10th. If no plan qualifies, the draft is
            // appended.
            var index = travelPlans.FindIndex(p =>
                p.StartDate > draftTravelPlan.StartDate || (p.StartDate == draftTravelPlan.StartDate && p.EndDate >= draftTravelPlan.EndDate));
            if (index < 0)
            {
                travelPlans.Add(new ReadOnlyTravelPlan(new TravelPlan
                {
                    StartDate = draftTravelPlan.StartDate,
                    EndDate = draftTravelPlan.EndDate,
                    Members = newTravelPlanMembers
                }));
            }
            else
            {
                // A plan with exactly the draft's dates is merged rather than duplicated.
                if (draftTravelPlan.StartDate == travelPlans[index].StartDate &&
                    draftTravelPlan.EndDate == travelPlans[index].EndDate)
                {
                    // The existing and new members are joined and ordered by PanelistId, with the
                    // activity itself acting as the comparer. If the existing plan has no member
                    // list, the chain yields null and the new members are used alone.
                    var newMembers = travelPlans[index].Members?.Select(m => m.ToTravelPlanMemberInfo())
                        .Concat(newTravelPlanMembers)
                        .OrderBy(m => m.PanelistId, this)
                        .ToList();
                    if (newMembers == null)
                        newMembers = newTravelPlanMembers;
                    // The stored plan is read-only, so it is copied, given the merged members and
                    // wrapped again.
                    var copied = travelPlans[index].ToTravelPlan();
                    copied.Members = newMembers;
                    travelPlans[index] = new ReadOnlyTravelPlan(copied);
                }
                else
                {
                    travelPlans.Insert(index, new ReadOnlyTravelPlan(new TravelPlan
                    {
                        StartDate = draftTravelPlan.StartDate,
                        EndDate = draftTravelPlan.EndDate,
                        Members = newTravelPlanMembers
                    }));
                }
            }
        }

        private void OnCancelPlanClicked(object sender, EventArgs args)
        {
            // ClearTop with SingleTop brings back an existing TravelPlanActivity in the task,
            // dropping this screen and those above it rather than stacking a new copy.
            StartActivity(new Intent(this, typeof(TravelPlanActivity))
                .AddFlags(ActivityFlags.ClearTop)
                .AddFlags(ActivityFlags.SingleTop));
        }

        protected override void OnHouseholdProfileUpdated()
        {
            base.OnHouseholdProfileUpdated();
            // Updates that arrive while paused are skipped, because OnResume refreshes the list
            // anyway.
            if (IsResumed) UpdateMembersListAdapter();
        }

        private void UpdateMembersListAdapter()
        {
            CheckUIThread();
            // Each draft member id is mapped to the matching household panelist profiles. Ids with
            // no profile drop out, and a missing draft, member list or profile yields an empty
            // list.
            var members = draftTravelPlan?.Members
                ?.SelectMany(m => HouseholdProfile?.Panelists?.Where(hhM => hhM.PanelistId.Equals(m)) ??
                                  Array.Empty<ReadOnlyHouseholdPanelistProfile>())
                ?.ToList()?.AsReadOnly() ?? Array.Empty<ReadOnlyHouseholdPanelistProfile>().AsReadOnly();

            confirmationAdapter.UpdateData(members, draftTravelPlan.StartDate, draftTravelPlan.EndDate);
        }
    }
}

/*
 * Shows the household's upcoming travel plans in a pull-to-refresh list and lets the user add,
 * edit or delete them. Plans reach the list from the loaded cache, a household profile update or a
 * manual refresh; each path keeps only plans ending today or later before handing them to the
 * adapter. Editing or deleting a trip that has already started is refused with a popup that has a
 * contact-us link. Otherwise deletion goes through a confirmation popup and then a remove request
 * to the server. Open popups and the pending plan are written to the saved-state bundle and
 * rebuilt in OnCreate, and adapter and link events are only subscribed between OnResume and
 * OnPause.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using AndroidX.SwipeRefreshLayout.Widget;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Utils.Common;
using Wearable.Common;
namespace Wearable.Android
{
    [Activity(Label = "@string/travel_plans_title", Theme = "@style/Theme.WearableApp", ScreenOrientation = ScreenOrientation.Portrait,
        WindowSoftInputMode = SoftInput.AdjustPan | SoftInput.StateAlwaysHidden)]
    public sealed class TravelPlanActivity : TravelPlanBaseActivity
    {
        /// <summary>
        /// Holds a read-only travel plan inside a Java object, so it can be passed where a
        /// Java.Lang.Object is required.
        /// </summary>
        private sealed class TravelPlanWrapper : Java.Lang.Object
        {
            public ReadOnlyTravelPlan TravelPlan { get; }
            public TravelPlanWrapper(ReadOnlyTravelPlan travelPlan) => TravelPlan = travelPlan;
        }

        protected override WearableAppTrace.Screen ScreenId => WearableAppTrace.Screen.TravelPlan;

        /// <summary>
        /// Saved-state bundle keys, prefixed with the class name to keep them apart from other keys
        /// in the same bundle.
        /// </summary>
        private static readonly string StateCantDeleteTravelPlanPopupId = nameof(TravelPlanActivity) + "." + nameof(StateCantDeleteTravelPlanPopupId);
        private static readonly string StateCantDeletePastTripPopupShowing = nameof(TravelPlanActivity) + "." + nameof(StateCantDeletePastTripPopupShowing);
        private static readonly string StateTravelPlanToDelete = nameof(TravelPlanActivity) + "." + nameof(StateTravelPlanToDelete);
        private static readonly string StateCantEditPastTripPopupShowing = nameof(TravelPlanActivity) + "." + nameof(StateCantEditPastTripPopupShowing);

        private SwipeRefreshLayout refreshContainer;
        private TravelPlansAdapter travelPlansAdapter;

        private AlertDialog cantDeletePastTripPopup;
        private ClickableTextSpan cantDeletePastTripContactUsLink;
        private AlertDialog deleteTripConfirmationPopup;
        private AlertDialog cantEditPastTripPopup;
        private ClickableTextSpan cantEditPastTripContactUsLink;
        /// <summary>
        /// Plan waiting for the user to confirm deletion. CreateDeleteTripConfirmationPopupIf sets
        /// it and the yes or no handlers clear it. While it is non-null it is saved as JSON, so the
        /// confirmation survives recreation.
        /// </summary>
        private ReadOnlyTravelPlan travelPlanToDelete;
        /// <summary>
        /// Id of the error popup shown after a failed delete, or Guid.Empty. When OK is clicked on
        /// that popup, OnErrorPopupOkClicked refetches the plans.
        /// </summary>
        private Guid cantDeleteTravelPlanPopupId;
        /// <summary>
        /// Each pull-to-refresh replaces this source and cancels the previous fetch. Finish cancels
        /// it and OnDestroy disposes it.
        /// </summary>
        private System.Threading.CancellationTokenSource refreshTravelPlansCts;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.travel_plan_activity);

            // Asks for the travel-plan cache data, which OnCacheDataLoaded later turns into the
            // list.
            AddRequiredCacheDataType(RecoveryCacheDataType.TravelPlans);

            refreshContainer = FindViewById<SwipeRefreshLayout>(Resource.Id.travel_plan_refresh_container);
            refreshContainer.SetColorSchemeResources(Resource.Color.colorSecondary);
            refreshContainer.SetProgressBackgroundColorSchemeResource(Resource.Color.colorPrimaryDark);
            var rv = FindViewById<RecyclerView>(Resource.Id.waves_list);

            travelPlansAdapter = new TravelPlansAdapter();
            rv.SetLayoutManager(new LinearLayoutManager(this));
            rv.SetAdapter(travelPlansAdapter);

            refreshContainer.Refresh += OnDataRefreshInitiated;

            // The popup id is stored as the Guid's 16 bytes. It is always written on save, so an
            // Empty id round-trips as well.
            var cdId = savedInstanceState?.GetByteArray(StateCantDeleteTravelPlanPopupId);
            if (cdId != null) cantDeleteTravelPlanPopupId = new Guid(cdId);
            // Each popup is rebuilt only if it was showing when state was saved. The Create…If
            // helpers also restore the link subscriptions.
            if (savedInstanceState?.GetBoolean(StateCantDeletePastTripPopupShowing, defaultValue: false) == true)
            {
                ShowPopup(CreateCantDeletePastTripPopupIf(), popupPriority: HighPriorityPopup);
            }
            // The plan comes back from JSON. CreateDeleteTripConfirmationPopupIf sets
            // travelPlanToDelete again from the same value.
            var ttd = savedInstanceState?.GetString(StateTravelPlanToDelete);
            if (!string.IsNullOrEmpty(ttd))
            {
                this.travelPlanToDelete = new ReadOnlyTravelPlan(JsonConvert.DeserializeObject<TravelPlan>(ttd));
                ShowPopup(CreateDeleteTripConfirmationPopupIf(this.travelPlanToDelete), popupPriority: HighPriorityPopup);
            }
            if (savedInstanceState?.GetBoolean(StateCantEditPastTripPopupShowing, defaultValue: false) == true)
            {
                ShowPopup(CreateCantEditPastTripPopupIf(), popupPriority: HighPriorityPopup);
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            refreshContainer.Refresh -= OnDataRefreshInitiated;
            // Finish has already cancelled any running refresh, so only disposal is left here.
            refreshTravelPlansCts?.Dispose();
        }

        protected override void OnResume()
        {
            base.OnResume();

            // These subscriptions pair with the unsubscriptions in OnPause, so adapter clicks are
            // handled only while resumed. A link is null when its popup was never built or was
            // dismissed.
            travelPlansAdapter.AddTripRequested += OnAddTripRequested;
            travelPlansAdapter.DeleteTripRequested += OnDeleteTripRequested;
            travelPlansAdapter.EditTripRequested += OnEditTripRequested;
            if (cantDeletePastTripContactUsLink != null)
                cantDeletePastTripContactUsLink.Click += OnContactUsClicked;
            if (cantEditPastTripContactUsLink != null)
                cantEditPastTripContactUsLink.Click += OnContactUsClicked;
        }

        protected override void OnPause()
        {
            base.OnPause();

            travelPlansAdapter.AddTripRequested -= OnAddTripRequested;
            travelPlansAdapter.DeleteTripRequested -= OnDeleteTripRequested;
            travelPlansAdapter.EditTripRequested -= OnEditTripRequested;
            if (cantDeletePastTripContactUsLink != null)
                cantDeletePastTripContactUsLink.Click -= OnContactUsClicked;
            if (cantEditPastTripContactUsLink != null)
                cantEditPastTripContactUsLink.Click -= OnContactUsClicked;
        }

        protected override void OnNewIntent(global::Android.Content.Intent intent)
        {
            base.OnNewIntent(intent);

            UpdateUI();
        }

        protected override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            // A dialog counts as showing only if it exists, its Java handle is non-zero and
            // IsShowing is true. A dialog whose Java peer is gone is saved as not showing.
            outState.PutBoolean(StateCantDeletePastTripPopupShowing, cantDeletePastTripPopup != null && cantDeletePastTripPopup.Handle != IntPtr.Zero && cantDeletePastTripPopup.IsShowing);
            // Written unconditionally, even when no error popup is tracked and the id is
            // Guid.Empty.
            outState.PutByteArray(StateCantDeleteTravelPlanPopupId, cantDeleteTravelPlanPopupId.ToByteArray());
            if (travelPlanToDelete != null)
            {
                outState.PutString(StateTravelPlanToDelete, JsonConvert.SerializeObject(travelPlanToDelete.ToTravelPlan()));
            }
            outState.PutBoolean(StateCantEditPastTripPopupShowing, cantEditPastTripPopup != null && cantEditPastTripPopup.Handle != IntPtr.Zero && cantEditPastTripPopup.IsShowing);
        }

        public override void Finish()
        {
            base.Finish();
            // Cancels a refresh that is still in flight so it stops once the activity is
            // finishing.
            refreshTravelPlansCts?.Cancel();
        }

        private void UpdateTravelPlans(IEnumerable<ReadOnlyTravelPlan> upcomingTravelPlans)
        {
            // The adapter must be updated on the UI thread. Panelists are passed as null when
            // there is no household profile.
            CheckUIThread();
            travelPlansAdapter.UpdateTravelPlans(upcomingTravelPlans, HouseholdProfile?.Panelists);
        }

        private void OnAddTripRequested() => StartActivity<TravelPlanCreationActivity>(Actions.CreateTravelPlan);

        /// <summary>
        /// Runs as async void. The list is refreshed only if WaitForResumedStateAsync returns true.
        /// </summary>
        protected override async void OnHouseholdProfileUpdated()
        {
            base.OnHouseholdProfileUpdated();

            if (await WaitForResumedStateAsync())
            {
                // A plan whose EndDate is today still counts as upcoming; one that ended yesterday
                // is dropped. Unlike UpdateUI, this tolerates a null TravelPlans.
                var upcomingTravelPlans = TravelPlans?.Where(p => p.EndDate >= DateTimeProvider.Today);
                UpdateTravelPlans(upcomingTravelPlans);
            }
        }

        protected override void OnCacheDataLoaded(Bundle savedInstanceState)
        {
            base.OnCacheDataLoaded(savedInstanceState);
            UpdateUI();
        }

        private void UpdateUI()
        {
            CheckUIThread();

            // Stops UI work once the activity is finishing or destroyed, since refresh and popup
            // callbacks can arrive late.
            if (IsFinishing || IsDestroyed) return;
            var upcomingTravelPlans = TravelPlans.Where(p => p.EndDate >= DateTimeProvider.Today);
            UpdateTravelPlans(upcomingTravelPlans);
        }

        private async void OnDataRefreshInitiated(object sender, EventArgs args)
        {
            // Does nothing unless the spinner is in its refreshing state.
            if (refreshContainer.Refreshing)
            {
                // Cancels and disposes the previous fetch's source and creates a new one, so only
                // the newest fetch holds a live token.
                refreshTravelPlansCts?.Cancel();
                refreshTravelPlansCts?.Dispose();
                refreshTravelPlansCts = new System.Threading.CancellationTokenSource();

                var ret = await FetchTravelPlans(refreshTravelPlansCts.Token);

                // The spinner stops on every result. Statuses other than Success and
                // SessionExpired leave the list unchanged and show no message.
                refreshContainer.Refreshing = false;

                switch (ret)
                {
                    case CachedDataLoadStatus.Success:
                        UpdateUI();
                        break;
                    case CachedDataLoadStatus.SessionExpired:
                        ShowSessionExpiredPopup();
                        break;
                }
            }
        }

        private void OnDeleteTripRequested(ReadOnlyTravelPlan travelPlan)
        {
            CheckUIThread();

            // A trip counts as started when StartDate is today or earlier. For example, a trip
            // starting today gets the cannot-delete popup, while one starting tomorrow gets the
            // confirmation popup.
            ShowPopup(travelPlan.StartDate <= DateTimeProvider.Today ? CreateCantDeletePastTripPopupIf() : CreateDeleteTripConfirmationPopupIf(travelPlan), popupPriority: HighPriorityPopup);
        }

        private void OnEditTripRequested(ReadOnlyTravelPlan travelPlan)
        {
            CheckUIThread();

            if (travelPlan.StartDate <= DateTimeProvider.Today)
                ShowPopup(CreateCantEditPastTripPopupIf(), popupPriority: HighPriorityPopup);
            else
            {
                // Hands the plan to the creation screen as JSON under the extra
                // "ExtraEditedTravelPlan", using the EditTravelPlan action.
                var intent = new global::Android.Content.Intent(this, typeof(TravelPlanCreationActivity)).SetAction(Actions.EditTravelPlan)
                    .PutExtra("ExtraEditedTravelPlan", JsonConvert.SerializeObject(travelPlan.ToTravelPlan()));
                StartActivity(intent);
            }
        }

        private AlertDialog CreateCantEditPastTripPopupIf()
        {
            CheckUIThread();

            // Reuses the existing dialog unless it is null or its Java handle has been released,
            // in which case a new dialog is built.
            if (cantEditPastTripPopup is null || cantEditPastTripPopup.Handle == IntPtr.Zero)
            {
                var builder = new WearableAlertBuilder(this);

                builder.SetMessageWithLinks(Resource.String.travel_plan_cant_edit_past_trip_description, out var links, Resource.String.travel_plans_contact_us_link);
                builder.SetCancelable(false);
                builder.SetTitle(Resource.String.travel_plan_cant_edit_past_trip_title);
                builder.SetPositiveButton(Resource.String.ok_text, OnCantEditPastTripPopupConfirmed);
                cantEditPastTripPopup = builder.Create();
                cantEditPastTripPopup.SetCanceledOnTouchOutside(false);

                // links[0] is the span for travel_plans_contact_us_link. It is subscribed here
                // only while resumed; otherwise OnResume subscribes it, so it is never subscribed
                // twice.
                cantEditPastTripContactUsLink = links[0];
                if (IsResumed) cantEditPastTripContactUsLink.Click += OnContactUsClicked;
            }

            return cantEditPastTripPopup;
        }

        private AlertDialog CreateCantDeletePastTripPopupIf()
        {
            CheckUIThread();

            // Same reuse rule as the edit popup: a new dialog is built only when there is none or
            // its Java handle is zero.
            if (cantDeletePastTripPopup is null || cantDeletePastTripPopup.Handle == IntPtr.Zero)
            {
                var builder = new WearableAlertBuilder(this);

                builder.SetMessageWithLinks(Resource.String.travel_plan_cant_delete_past_trip_description, out var links, Resource.String.travel_plans_contact_us_link);
                builder.SetCancelable(false);
                builder.SetTitle(Resource.String.travel_plan_cant_delete_past_trip_title);
                builder.SetPositiveButton(Resource.String.ok_text, OnCantDeletePastTripPopupConfirmed);
                cantDeletePastTripPopup = builder.Create();
                cantDeletePastTripPopup.SetCanceledOnTouchOutside(false);

                cantDeletePastTripContactUsLink = links[0];
                if (IsResumed) cantDeletePastTripContactUsLink.Click += OnContactUsClicked;
            }

            return cantDeletePastTripPopup;
        }

        private void OnCantDeletePastTripPopupConfirmed(object sender, EventArgs args)
        {
            // Acts only for a click from the current dialog. Clearing the fields makes the next
            // request build a new dialog and link.
            if (sender == cantDeletePastTripPopup)
            {
                if (cantDeletePastTripContactUsLink != null)
                {
                    cantDeletePastTripContactUsLink.Click -= OnContactUsClicked;
                    cantDeletePastTripContactUsLink = null;
                }
                cantDeletePastTripPopup = null;
            }
        }

        private void OnCantEditPastTripPopupConfirmed(object sender, EventArgs args)
        {
            if (sender == cantEditPastTripPopup)
            {
                if (cantEditPastTripContactUsLink != null)
                {
                    cantEditPastTripContactUsLink.Click -= OnContactUsClicked;
                    cantEditPastTripContactUsLink = null;
                }
                cantEditPastTripPopup = null;
            }
        }

        private AlertDialog CreateDeleteTripConfirmationPopupIf(ReadOnlyTravelPlan travelPlan)
        {
            CheckUIThread();

            // Reuses the confirmation dialog while its Java handle is alive; only the pending plan
            // below changes.
            if (deleteTripConfirmationPopup is null || deleteTripConfirmationPopup.Handle == IntPtr.Zero)
            {
                deleteTripConfirmationPopup = new WearableAlertBuilder(this).SetCancelable(false).SetTitle(Resource.String.travel_plan_delete_trip_confirmation_title).
                    SetMessage(Resource.String.travel_plan_delete_trip_confirmation_message).SetPositiveButton(Resource.String.yes_text, OnDeleteTripConfirmed).
                    SetNegativeButton(Resource.String.no_text, OnDeleteTripDeclined).Create();
                deleteTripConfirmationPopup.SetCanceledOnTouchOutside(false);
            }

            // Recorded on every call, including when the dialog is reused, so the confirmation
            // always applies to the most recent request.
            this.travelPlanToDelete = travelPlan;
            return deleteTripConfirmationPopup;
        }

        private void OnDeleteTripConfirmed(object sender, EventArgs args)
        {
            // The plan is copied and the fields are cleared before the delete starts. A second
            // click, or a state save, then no longer sees a pending deletion.
            if (sender == deleteTripConfirmationPopup && travelPlanToDelete != null)
            {
                var tp = travelPlanToDelete;

                travelPlanToDelete = null;

                deleteTripConfirmationPopup = null;

                // The delete runs through DisallowForAdminAsync, which receives the activity as
                // act.
                this.DisallowForAdminAsync<TravelPlanActivity>(act => act.DeleteTravelPlan(tp));
            }
        }

        private void OnDeleteTripDeclined(object sender, EventArgs args)
        {
            if (sender == deleteTripConfirmationPopup)
            {
                deleteTripConfirmationPopup = null;
                travelPlanToDelete = null;
            }
        }

        /// <summary>
        /// Shows a waiting animation, sends one remove request for every member of the plan, then
        /// either updates the local list or shows the popup that matches the response.
        /// </summary>
        private async Task DeleteTravelPlan(ReadOnlyTravelPlan travelPlan)
        {
            CheckUIThread();

            ShowWaitingAnimation(false, Resource.String.waiting_popup_message, 0);

            try
            {
                // The request is sent only when every member has both HistoryId and Version.
                // Otherwise the response is null and the flow ends in the ambiguous-result error
                // popup. A plan with no members satisfies All and sends an empty ChangeInfo.
                var removeAwayFromHomeResponseData = travelPlan.Members.All(m => m.HistoryId.HasValue && m.Version.HasValue)
                    ? await RefreshTokenAndExecute(async (token, panelApiHostName) =>
                    {
                        var httpClient = HttpClient;
                        var url = await LookupFuncApiUrl(panelApiHostName, AuthUtils.GetAwayFromHomeUrl);
                        return await httpClient.SendAwayFromHomeInfo(url, token, new SendAwayFromHomeRequest
                        {
                            ChangeRequests = new List<ChangeAwayFromHomeRequest>
                            {
                                new RemoveAwayFromHomeRequest
                                {
                                    // Builds one removal entry per member, each carrying the
                                    // plan's StartDate.
                                    ChangeInfo = travelPlan.Members.Select(m => new RemoveAwayFromHomeRequestData {
                                        HistoryId = m.HistoryId.Value,
                                        PanelistId = m.PanelistId,
                                        Version = m.Version.Value,
                                        StartDate = travelPlan.StartDate }).ToList()
                                }
                            }
                        });
                    })
                    : null;

                // Outcomes are checked in this order: HTTP OK, then ErrorCode 301 (newer version),
                // then any detail with status 202 (change-failed popup), and finally the
                // ambiguous-result popup. Only the 301 popup and the ambiguous popup store their
                // id, so confirming them triggers a refetch.
                if (removeAwayFromHomeResponseData?.StatusCode == HttpStatusCode.OK)
                {
                    global::Android.Widget.Toast.MakeText(this, Resource.String.travel_plan_deleted_successfully_toast, global::Android.Widget.ToastLength.Short).Show();
                    var tps = TravelPlans?.ToList() ?? new List<ReadOnlyTravelPlan>();
                    // Matches plans by both start and end date, and RemoveAll returns how many it
                    // removed. Two cached plans with the same dates are both removed; zero matches
                    // leaves TravelPlans and the list untouched.
                    var index = tps.RemoveAll(p => p.StartDate == travelPlan.StartDate && p.EndDate == travelPlan.EndDate);
                    if (index > 0)
                    {
                        TravelPlans = tps.AsReadOnly();
                        UpdateUI();
                    }
                }
                else if (removeAwayFromHomeResponseData?.ErrorCode == 301)
                    cantDeleteTravelPlanPopupId = ShowErrorPopup(Resource.String.travel_plan_is_newer_version_error_text);
                else if (removeAwayFromHomeResponseData?.Body?.Details?.Any(pStatus => pStatus.StatusCode == 202) == true)
                {
                    ShowChangeTravelPlanFailedPopup();
                }
                else cantDeleteTravelPlanPopupId = ShowErrorPopup(Resource.String.travel_plan_deletion_ambiguous_result_popup_text);
            }
            catch (SessionExpiredException)
            {
                // An expired session is reported by popup instead of being thrown to the caller.
                ShowSessionExpiredPopup();
            }
            finally
            {
                // This runs on every outcome, so the animation never stays showing.
                HideWaitingAnimation(false);
            }
        }

        /// <summary>
        /// Runs as async void. It acts only for the tracked delete error popup and resets the id
        /// first, so a later OK on another popup does not refetch. It then reloads the plans and
        /// redraws the list unless the session has expired.
        /// </summary>
        protected override async void OnErrorPopupOkClicked(Guid popupId, string errorMessage)
        {
            base.OnErrorPopupOkClicked(popupId, errorMessage);

            if (popupId == cantDeleteTravelPlanPopupId)
            {
                cantDeleteTravelPlanPopupId = Guid.Empty;

                ShowWaitingAnimation(false, Resource.String.register_panelist_fetching_profile, 0);

                var ret = await FetchTravelPlans();

                HideWaitingAnimation(false);
                if (ret == CachedDataLoadStatus.SessionExpired)
                    ShowSessionExpiredPopup();
                else UpdateUI();
            }
        }
    }
}

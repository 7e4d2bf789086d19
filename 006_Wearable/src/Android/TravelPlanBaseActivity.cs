/*
 * Provides the shared base for travel-plan screens. It keeps a "change travel plan failed" popup
 * across activity recreation and orders panelist ids by household profile order. Whether the popup
 * is showing is saved as a bool in OnSaveInstanceState, and OnCreate shows it again. The popup's
 * contact-us link handler is attached only while the activity is resumed. Confirming the popup
 * refetches travel plans, then either shows the session-expired popup or returns to
 * TravelPlanActivity. The activity's own IComparer<string> forwards to a PanelistIdComparer
 * created in OnCreate, so sorting with the activity only works after OnCreate has run.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Caltavia.Android;
using Wearable.Common;

namespace Wearable.Android
{
    public abstract class TravelPlanBaseActivity : WearableAppActivity, IComparer<string>
    {
        /// <summary>
        /// Orders two panelist ids by which one comes first in the household profile's panelist
        /// list. Ids that are not in the list are compared ordinally.
        /// </summary>
        public sealed class PanelistIdComparer : IComparer<string>
        {
            /// <summary>
            /// Held weakly, so the comparer does not keep the application object reachable.
            /// </summary>
            private readonly WeakReference<WearableApp> wApp;

            public PanelistIdComparer(WearableApp app)
            {
                wApp = new WeakReference<WearableApp>(app);
            }

            int IComparer<string>.Compare(string panelistId1, string panelistId2)
            {
                // If the app has been collected or has no profile or panelist list, this falls
                // back to a plain ordinal comparison.
                if (!wApp.TryGetTarget(out var app) || app.HouseholdProfile?.Panelists == null)
                {
                    return string.Compare(panelistId1, panelistId2, StringComparison.Ordinal);
                }

                // Walks the panelists in profile order and takes the first one whose id matches
                // either argument. Example: with the list [B, A], Compare("A", "B") first matches
                // B, which is panelistId2, so it returns 1 and A sorts after B.
                var primaryPanelistId = app.HouseholdProfile.Panelists.FirstOrDefault(
                    p =>
                        string.Equals(panelistId1, p.PanelistId, StringComparison.Ordinal) ||
                        string.Equals(panelistId2, p.PanelistId, StringComparison.Ordinal))?.PanelistId;

                // Neither id is in the profile, so ordinal order decides.
                if (primaryPanelistId == null)
                {
                    return string.Compare(panelistId1, panelistId2, StringComparison.Ordinal);
                }

                return string.Equals(primaryPanelistId, panelistId1, StringComparison.Ordinal) ? -1 : 1;
            }
        }

        /// <summary>
        /// Bundle key recording whether the failure popup was visible when state was saved.
        /// </summary>
        private static readonly string StateChangeTravelPlansFailedPopupShowing =
            $"{typeof(TravelPlanBaseActivity).Name}.{nameof(StateChangeTravelPlansFailedPopupShowing)}";

        private IComparer<string> comparer;
        private ClickableTextSpan changeTravelPlanFailedPrsLink;
        private AlertDialog changeTravelPlanFailedPopup;

        /// <summary>
        /// Uses the fixed month-first pattern when the default thread culture equals the one
        /// registered for Spanish. For every other culture it uses that culture's own short date
        /// pattern.
        /// </summary>
        public static string ShortDatePattern
        {
            get
            {
                return CultureInfo.DefaultThreadCurrentCulture.Equals(Wearable.Common.Settings.LanguageCulture[Wearable.Common.Settings.Language.Spanish]) ?
                    "MM/dd/yyyy" : CultureInfo.DefaultThreadCurrentCulture.DateTimeFormat.ShortDatePattern;
            }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            comparer = new PanelistIdComparer(ApplicationContext as WearableApp);

            // Shows the popup again after recreation if it was showing before.
            if (savedInstanceState?.GetBoolean(StateChangeTravelPlansFailedPopupShowing) == true)
            {
                ShowChangeTravelPlanFailedPopup();
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Reattaches the link handler removed in OnPause, so the link only reacts while this
            // activity is in the foreground.
            if (changeTravelPlanFailedPrsLink != null)
            {
                changeTravelPlanFailedPrsLink.Click += OnContactUsClicked;
            }
        }

        protected override void OnPause()
        {
            base.OnPause();
            if (changeTravelPlanFailedPrsLink != null)
            {
                changeTravelPlanFailedPrsLink.Click -= OnContactUsClicked;
            }

            // When the activity is finishing, the popup is dismissed and dropped. The Handle check
            // skips a dialog whose native peer is already gone.
            if (IsFinishing && changeTravelPlanFailedPopup != null && changeTravelPlanFailedPopup.Handle != IntPtr.Zero)
            {
                changeTravelPlanFailedPopup.Dismiss();
                changeTravelPlanFailedPopup = null;
            }
        }

        protected override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            // Saves true only if the popup exists, still has a native peer and is visible.
            outState.PutBoolean(StateChangeTravelPlansFailedPopupShowing,
                changeTravelPlanFailedPopup != null && changeTravelPlanFailedPopup.Handle != IntPtr.Zero && changeTravelPlanFailedPopup.IsShowing);
        }

        /// <summary>
        /// Must run on the UI thread. Any earlier popup is dismissed and the old link's handler
        /// removed before new ones are built, so handlers do not build up on stale spans.
        /// </summary>
        protected void ShowChangeTravelPlanFailedPopup()
        {
            CaltaviaAppActivity<WearableApp>.CheckUIThread();
            if (changeTravelPlanFailedPopup != null && changeTravelPlanFailedPopup.Handle != IntPtr.Zero)
            {
                changeTravelPlanFailedPopup.Dismiss();
            }

            if (changeTravelPlanFailedPrsLink != null)
            {
                changeTravelPlanFailedPrsLink.Click -= OnContactUsClicked;
            }

            var view = LayoutInflater.Inflate(Resource.Layout.popup_generic_text, null, false);
            var dialogMessageTextView = view.FindViewById<TextView>(Resource.Id.text);
            // The first clickable span built from the details text is the contact-us link.
            changeTravelPlanFailedPrsLink = dialogMessageTextView.SetupTextWithLinks(Resource.String.travel_plans_confirmation_failed_details, Resource.String.caltavia_contact_us_popup_title)[0];
            changeTravelPlanFailedPopup = new WearableAlertBuilder(this)
                .SetTitle(Resource.String.travel_plans_edit_title)
                .SetView(view)
                .SetCancelable(false)
                .SetPositiveButton(Resource.String.ok, (_1, _2) => OnChangeTravelPlanFailedPopupConfirmed())
                .Create();
            changeTravelPlanFailedPopup.SetCanceledOnTouchOutside(false);

            // Subscribes now only if resumed; otherwise OnResume will subscribe.
            if (IsResumed)
            {
                changeTravelPlanFailedPrsLink.Click += OnContactUsClicked;
            }

            ShowPopup(changeTravelPlanFailedPopup, 2);
        }

        /// <summary>
        /// Shows a waiting animation while travel plans are fetched, then waits until the activity
        /// is resumed again and stops if that wait returns false. A session-expired result shows
        /// that popup. Any other status opens TravelPlanActivity with ClearTop and SingleTop, so an
        /// existing instance in the task is reused and activities above it are removed.
        /// </summary>
        private async Task OnChangeTravelPlanFailedPopupConfirmed()
        {
            CaltaviaAppActivity<WearableApp>.CheckUIThread();
            ShowWaitingAnimation(false, Resource.String.updating, 0);
            var ret = await FetchTravelPlans();
            HideWaitingAnimation(false);

            if (!await WaitForResumedStateAsync())
            {
                return;
            }

            if (ret == CachedDataLoadStatus.SessionExpired)
            {
                ShowSessionExpiredPopup();
            }
            else
            {
                StartActivity(new Intent(this, typeof(TravelPlanActivity))
                    .AddFlags(ActivityFlags.ClearTop)
                    .AddFlags(ActivityFlags.SingleTop));
            }
        }

        /// <summary>
        /// Forwards to the comparer, which is null until OnCreate has run.
        /// </summary>
        int IComparer<string>.Compare(string panelistId1, string panelistId2)
        {
            return comparer.Compare(panelistId1, panelistId2);
        }
    }
}

/*
 * Shows the outcome of sending a travel plan, chosen by the ExtraTravelPlanResult boolean in the
 * intent. On success the up button is disabled, and a plan shorter than the leave-meter-at-home
 * threshold gets one legal-text row per entry of a string array. On failure the error text gets a
 * contact link. The OK button always returns to TravelPlanActivity; after a success back and up do
 * too, while after a failure they act as an ordinary back press.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using Caltavia.Android;
using Caltavia.Common;
using Newtonsoft.Json;
using Wearable.Common;
using Utils.Common;
using Utils.Android;
using Android.OS;
using Android.Webkit;
using System;

namespace Wearable.Android
{
    [Activity(
        Label = "@string/travel_plans_title",
        Theme = "@style/Theme.WearableApp",
        WindowSoftInputMode = SoftInput.StateAlwaysHidden | SoftInput.AdjustPan,
        ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait)]
    public sealed class TravelPlansResultActivity : TravelPlanBaseActivity
    {
        private OneClickButton? resultOkButton;
        /// <summary>
        /// Set only on failure, so the link handlers are attached only then.
        /// </summary>
        private ClickableTextSpan? prsLink;
        private bool isPlanSuccessfullySent;

        protected override WearableAppTrace.Screen ScreenId => WearableAppTrace.Screen.AddTravelPlanResult;

        protected override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.travel_plans_result);

            resultOkButton = FindViewById<OneClickButton>(Resource.Id.travel_plans_result_ok);
            isPlanSuccessfullySent = Intent.GetBooleanExtra("ExtraTravelPlanResult", false);

            FindViewById<ImageView>(Resource.Id.travel_plans_result_image).SetImageResource(
                isPlanSuccessfullySent ?
                Resource.Drawable.travel_plans_success :
                Resource.Drawable.travel_plans_failure);

            FindViewById<TextView>(Resource.Id.travel_plans_result_text).SetText(
                isPlanSuccessfullySent ?
                Resource.String.travel_plans_result_ok :
                Resource.String.travel_plans_result_failed);

            var errorText = FindViewById<TextView>(Resource.Id.travel_plan_result_error_text);
            LinearLayout legalTextContainer = FindViewById<LinearLayout>(Resource.Id.travel_plan_leave_meter_container);
            if (isPlanSuccessfullySent)
            {
                SupportActionBar!.SetDisplayHomeAsUpEnabled(false);
                SupportActionBar!.SetHomeButtonEnabled(false);
                errorText.SetText(Resource.String.travel_plans_result_leave_meter_this_time);
                legalTextContainer.Visibility = ViewStates.Visible;
                DraftTravelPlan? plan = JsonConvert.DeserializeObject<DraftTravelPlan>(Intent.GetStringExtra("ExtraTravelPlan")!);
                // Adding one day counts both end dates, so a plan that starts and ends on the same
                // date lasts one day. Shorter plans keep the leave-this-time text and get the
                // legal rows. Longer ones switch to the next-time text and leave the container
                // visible but empty.
                if (plan!.EndDate.AddDays(1) - plan.StartDate < Miscellaneous.LeaveMeterAtHomeThreshold)
                {
                    string[] legalTexts = Resources!.GetStringArray(Resource.Array.meter_at_home_reason);
                    foreach (var text in legalTexts)
                    {
                        // Each row is inflated without a parent and then added to the container,
                        // so rows appear in array order.
                        View legalTextLayout = LayoutInflater!.Inflate(Resource.Layout.travel_plan_legal_text, null, false);
                        legalTextLayout.FindViewById<TextView>(Resource.Id.legal_text_content)!.Text = text;
                        legalTextContainer.AddView(legalTextLayout);
                    }
                }
                else
                {
                    errorText.SetText(Resource.String.travel_plans_result_leave_meter_next_time);
                }
            }
            else
            {
                // SetupTextWithLinks returns one span per link resource, and the single contact
                // link is the first.
                prsLink = errorText.SetupTextWithLinks(Resource.String.travel_plans_result_error_text, new int[] { Resource.String.link_contact_panel_research })[0];

                legalTextContainer.Visibility = ViewStates.Gone;
            }
        }

        protected override void OnResume()
        {
            base.OnResume();

            resultOkButton!.Click += OnOkClicked;
            if (prsLink != null)
                prsLink.Click += OnContactUsClicked;
        }

        protected override void OnPause()
        {
            base.OnPause();

            resultOkButton!.Click -= OnOkClicked;
            if (prsLink != null)
                prsLink.Click -= OnContactUsClicked;
        }

        private void OnOkClicked(object? sender, EventArgs args)
        {
            Exit();
        }

        public override void OnBackPressed()
        {
            if (isPlanSuccessfullySent)
            {
                Exit();
            }
            else
            {
                base.OnBackPressed();
            }
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case global::Android.Resource.Id.Home:
                    if (isPlanSuccessfullySent)
                    {
                        Exit();
                    }
                    else
                    {
                        base.OnBackPressed();
                    }
                    // Returning true marks the up press as handled; other items fall through to
                    // the base.
                    return true;
            }
            return base.OnOptionsItemSelected(item);
        }

        private void Exit()
        {
            // ClearTop with SingleTop returns to an existing TravelPlanActivity in the task and
            // finishes every activity above it, this one included, instead of stacking a new copy.
            StartActivity(new Intent(this, typeof(TravelPlanActivity))
                .AddFlags(ActivityFlags.ClearTop | ActivityFlags.SingleTop));
        }
    }
}

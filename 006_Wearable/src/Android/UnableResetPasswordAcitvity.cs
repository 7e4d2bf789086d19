/*
 * Tells the user the password cannot be reset and offers help. The layout depends on IsLoggedIn.
 * Logged-in users get no set-up button and the logged-in help text and link. Guests see the set-up
 * button, which opens ProfileOnboardingActivity and closes this screen without animation. The
 * first link in the help text triggers OnContactUsClicked. Both click handlers are attached in
 * OnResume and removed in OnPause.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Text;
using Android.Text.Method;
using Android.Runtime;
using Microsoft.AppCenter.Analytics;
using Wearable.Common;
using static Wearable.Common.WearableAppTrace;
using Caltavia.Android;
using static Android.Views.View;
using Java.Lang;

namespace Wearable.Android
{
    [Activity(
        ScreenOrientation = ScreenOrientation.Portrait,
        Label = "@string/reset_password_title",
        Theme = "@style/Theme.WearableApp"
    )]
    public sealed class UnableResetPasswordAcitvity : WearableAppActivity
    {
        private OneClickButton setUpButton;

        private ClickableTextSpan panelRelationsLink;

        protected override Screen ScreenId => Screen.UnableResetPassword;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.LandingUnableResetPassword);

            setUpButton = FindViewById<OneClickButton>(Resource.Id.SetUpButton);

            if (IsLoggedIn)
                setUpButton.Visibility = ViewStates.Gone;  // profile onboarding already completed.
            else
                setUpButton.Visibility = ViewStates.Visible;

            setUpButton = FindViewById<OneClickButton>(Resource.Id.SetUpButton);
            var helpTextView = FindViewById<TextView>(Resource.Id.AdditionalHelpRequired);
            // The help text and its clickable phrase are chosen by the same IsLoggedIn check that
            // hides or shows the set-up button. The first span returned is the contact link.
            panelRelationsLink = helpTextView.SetupTextWithLinks(
                    IsLoggedIn ? Resource.String.unable_reset_password_help_with_login : Resource.String.unable_reset_password_help_guest,
                    IsLoggedIn ? Resource.String.clickable_here : Resource.String.clickable_here_spannablestring)[0];
        }

        protected override void OnResume()
        {
            base.OnResume();

            setUpButton.Click += OnSetupProfileClicked;
            panelRelationsLink.Click += OnContactUsClicked;
        }

        protected override void OnPause()
        {
            base.OnPause();

            setUpButton.Click -= OnSetupProfileClicked;
            panelRelationsLink.Click -= OnContactUsClicked;
        }

        private void OnSetupProfileClicked(object _1, System.EventArgs _2)
        {
            // Opens profile onboarding with no animation and finishes this screen, so Back from
            // onboarding does not return here.
            StartActivityAndFinish(new Intent(this, typeof(ProfileOnboardingActivity)).AddFlags(ActivityFlags.NoAnimation));
            OverridePendingTransition(0, 0);
        }
    }
}

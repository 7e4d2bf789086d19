/*
 * Runs the profile setup flow for the profile passed as JSON in the "ExtraProfile" extra, then
 * hands off to AuthorizationGrantActivity. OnResume starts setup with the profile's panelist id
 * and meter serial unless a setup is already in progress. A completed profile just ends the setup.
 * When the wizard is done, the same extra is forwarded with the auto-add action, and this screen
 * closes. A cancel closes the screen with no transition animation.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Newtonsoft.Json;
using Wearable.Common;
using static Wearable.Common.WearableAppTrace;

namespace Wearable.Android
{
    [Activity(
        Label = "",
        Theme = "@style/Theme.WearableApp.Transparent"
    )]
    public sealed class AuthGrantOnboardingActivity : ProfileSetupActivity
    {
        protected override Screen ScreenId => Screen.ProfileOnboarding;

        protected override void OnResume()
        {
            base.OnResume();
            if (!IsSetupInProgress)
            {
                var profileSerialized = Intent.GetStringExtra("ExtraProfile");
                var profile = string.IsNullOrEmpty(profileSerialized) ? null : JsonConvert.DeserializeObject<HouseholdPanelistProfile>(profileSerialized);
                StartSetupProfile(profile.PanelistId, profile.MeterSerial);
            }
        }

        protected override void OnSetupProfileCancelled()
        {
            base.OnSetupProfileCancelled();
            Finish();
            OverridePendingTransition(0, 0);
        }

        /// <summary>
        /// Both completion values are ignored here; ending the setup is all that is needed.
        /// </summary>
        protected sealed override void OnProfileSetupCompleted(string _1, string _2) => EndSetupProfile();

        protected sealed override void OnProfileSetupWizardDone()
        {
            base.OnProfileSetupWizardDone();

            // ForwardResult passes the result of AuthorizationGrantActivity on to whoever started
            // this activity, which finishes in the same step.
            StartActivityAndFinish(
                new Intent(this, typeof(AuthorizationGrantActivity))
                    .SetAction(Actions.AuthGrantAutoAdd)
                    .PutExtra("ExtraProfile", Intent.GetStringExtra("ExtraProfile"))
                    .AddFlags(ActivityFlags.NoAnimation)
                    .AddFlags(ActivityFlags.ForwardResult));
            OverridePendingTransition(0, 0);
        }
    }
}

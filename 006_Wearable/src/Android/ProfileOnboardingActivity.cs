/*
 * Runs profile setup from a transparent activity, starting it on resume unless it is already in
 * progress. A completed setup hands the new credentials to LoginActivity. When the wizard
 * finishes, the activity closes and sends a local OnboardingWizardDone broadcast. Every transition
 * here is suppressed.
 */
using Android.App;
using Android.Content;
using Android.OS;
using AndroidX.LocalBroadcastManager.Content;
using Caltavia.Android;
using Wearable.Common;

namespace Wearable.Android
{
	[Activity(Label = "", Theme = "@style/Theme.WearableApp.Transparent")]
	public sealed class ProfileOnboardingActivity : ProfileSetupActivity
	{
		protected override WearableAppTrace.Screen ScreenId => WearableAppTrace.Screen.ProfileOnboarding;

		protected override void OnResume()
		{
			base.OnResume();

			// This guard keeps a later resume, such as returning from a dialog, from starting
			// setup again.
			if (!IsSetupInProgress)
				StartSetupProfile(string.Empty);
		}

		protected override void OnSetupProfileCancelled()
		{
			base.OnSetupProfileCancelled();
			Finish();
			OverridePendingTransition(0, 0);
		}

		protected sealed override void OnProfileSetupCompleted(string panelistId, string password)
		{
			CaltaviaAppActivity<WearableApp>.CheckUIThread();
			// LoginActivity receives the credentials as the "ExtraPanelistId" and "ExtraPassword"
			// extras under the ProfileSetupLogin action.
			StartActivity(new Intent(this, typeof(LoginActivity)).SetAction(Actions.ProfileSetupLogin).PutExtra("ExtraPanelistId", panelistId).PutExtra("ExtraPassword", password).AddFlags(ActivityFlags.NoAnimation));
			OverridePendingTransition(0, 0);
		}

		protected sealed override void OnProfileSetupWizardDone()
		{
			base.OnProfileSetupWizardDone();
			Finish();
			OverridePendingTransition(0, 0);
			// The broadcast is sent through LocalBroadcastManager, so only receivers registered in
			// this process get it.
			LocalBroadcastManager.GetInstance(this).SendBroadcast(new Intent(Actions.OnboardingWizardDone));
		}

		protected override void OnLoggedInFlowActivated(bool onBoardingContinued)
		{
			CaltaviaAppActivity<WearableApp>.CheckUIThread();

			// Only a flow that continues onboarding while setup is running ends the setup. Every
			// other case is treated as the wizard being done, which finishes the activity.
			if (IsSetupInProgress && onBoardingContinued)
				EndSetupProfile();
			else
				OnProfileSetupWizardDone();
		}
	}
}

using System;

namespace Wearable.Android
{
    /// <summary>
    /// Runs the profile setup wizard of <see cref="PanelistAuthOnboardingActivity"/> (set password,
    /// contact method, completed page) for one panelist outside the log-in screen. Subclasses say
    /// what a set-up profile leads to and what ends the wizard.
    /// </summary>
    public abstract class ProfileSetupActivity : PanelistAuthOnboardingActivity
    {
        private string setupPanelistId;

        protected bool IsSetupInProgress { get; private set; }

        /// <summary>Opens the wizard on its first page for the panelist (empty when not known yet).</summary>
        protected void StartSetupProfile(string panelistId)
        {
            CheckUIThread();

            IsSetupInProgress = true;
            setupPanelistId = panelistId;
            RequestChangePassword();
        }

        /// <summary>The profile is set up: the wizard shows its completed page.</summary>
        protected void EndSetupProfile()
        {
            CheckUIThread();

            IsSetupInProgress = false;
            MoveToCompletedPage();
        }

        /// <summary>The panelist chose a password; the subclass signs in with it or ends the setup.</summary>
        protected abstract void OnProfileSetupCompleted(string panelistId, string password);

        protected virtual void OnProfileSetupWizardDone() => IsSetupInProgress = false;

        protected virtual void OnSetupProfileCancelled() => IsSetupInProgress = false;

        protected override void CreatePasswordSetNewPassword(string password) => OnProfileSetupCompleted(setupPanelistId, password);

        protected override void OnPasswordReset() => throw new NotSupportedException();

        protected override void OnBoardingCancelled() => OnSetupProfileCancelled();

        protected override void OnSetupWizardComplete() => OnProfileSetupWizardDone();

        protected override void OnSignInSuccessful(TimeSpan elapsed) => OnProfileSetupWizardDone();

        protected override void OnSignInUnsuccessful() => OnSetupProfileCancelled();
    }
}

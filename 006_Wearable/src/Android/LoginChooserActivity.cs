/*
 * Entry screen offering login or profile setup, each choice starting another activity. On creation
 * it sets its layout, may adjust the star icon margins from intent extras, and forwards straight
 * to LoginActivity when the launching intent carries a Logout or AutoLogin action. Button handlers
 * are attached in OnResume and removed in OnPause.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Caltavia.Android;
using Wearable.Common;
using static Wearable.Common.Settings;

namespace Wearable.Android
{
    [Activity(Label = "", Theme = "@style/Theme.WearableApp.SplashScreen",
        ScreenOrientation = ScreenOrientation.Portrait)]
    public sealed class LoginChooserActivity : WearableAppActivity
    {
        private OneClickButton? loginButton;
        private OneClickButton? setupProfileButton;
        protected override WearableAppTrace.Screen ScreenId => WearableAppTrace.Screen.LoginChooser;
        protected override ColorThemePreference DesiredColorTheme => ColorThemePreference.Light;

        protected override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentViewLightMode(Resource.Layout.activity_login_chooser);

            loginButton = FindViewById<OneClickButton>(Resource.Id.login_button);
            setupProfileButton = FindViewById<OneClickButton>(Resource.Id.setup_profile_button);
            
            // update the splash screen star all the time to fit different devices
            if(global::Android.OS.Build.VERSION.SdkInt >= global::Android.OS.BuildVersionCodes.S)
            {
                // Runs only on Android 12 (API 31) and later; a missing extra leaves that margin
                // at zero, and the left and right margins are always set to 0.
                var splashStarMarginTop = Intent!.GetIntExtra("ExtraSplashStarMarginTop", 0); // 0 is default
                var splashStarMarginBottom = Intent!.GetIntExtra("ExtraSplashStarMarginBottom", 0);
                // If the star icon is absent or its layout params carry no margins, the pattern
                // match fails and the extras are ignored.
                if (FindViewById(Resource.Id.star_icon)?.LayoutParameters is
                    ViewGroup.MarginLayoutParams layoutParams)
                {
                    layoutParams.SetMargins(0, splashStarMarginTop, 0, splashStarMarginBottom);
                }
            }
            
            CheckOnCreateTaskRestarted(savedInstanceState);
        }
        private void CheckOnCreateTaskRestarted(Bundle? savedInstanceState)
        {
            CheckUIThread();

            // Both branches reset the action to ActionMain before launching, so a later read of
            // this Intent no longer matches either action; any other action starts nothing here.
            if (Actions.Logout.Equals(Intent!.Action))
            {
                // don't run this code on subsequent launcher starts
                Intent.SetAction(Intent.ActionMain);

                // A non-null bundle means this instance is being restored, so LoginActivity is
                // launched only on a fresh creation.
                if (savedInstanceState is null)
                {
                    StartActivity(new Intent(this, typeof(LoginActivity)).AddFlags(ActivityFlags.NoAnimation));

                    OverridePendingTransition(0, 0);
                    // no activity transition animation
                }
            }
            else if (Actions.AutoLogin.Equals(Intent.Action))
            {
                Intent!.SetAction(Intent.ActionMain);
                if (savedInstanceState is null)
                {
                    // Unlike the logout path, this carries the AutoLogin action through to
                    // LoginActivity.
                    StartActivity(new Intent(this, typeof(LoginActivity))
                        .AddFlags(ActivityFlags.NoAnimation)
                        .SetAction(Actions.AutoLogin));

                    // no activity transition animation
                    OverridePendingTransition(0, 0);
                }
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Attached on resume and removed on pause so taps are handled only while in the
            // foreground and handlers never stack; both buttons must have been found in OnCreate.
            loginButton!.Click += OnLoginClicked;
            setupProfileButton!.Click += OnSetupProfileClicked;
        }
        
        protected override void OnPause()
        {
            base.OnPause();
            loginButton!.Click -= OnLoginClicked;
            setupProfileButton!.Click -= OnSetupProfileClicked;
        }

        private void OnLoginClicked(object? _1, EventArgs _2)
        {
            // Uses the base-class generic launcher, whereas the setup path builds its own intent
            // with NoAnimation.
            StartActivity<LoginActivity>();
        }
        private void OnSetupProfileClicked(object? _1, EventArgs _2)
        {
            StartActivity(new Intent(this, typeof(ProfileOnboardingActivity))
                .AddFlags(ActivityFlags.NoAnimation));

            OverridePendingTransition(0, 0);
            // no activity transition animation
        }
    }
}

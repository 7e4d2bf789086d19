/*
 * Shows a screen on which the user confirms a panelist id before continuing a password reset.
 * Continue returns the trimmed id as "ExtraUserNameId" with Result.Ok. Any other exit leaves the
 * result Canceled. A hint-styled field and a real field mirror each other's text and swap
 * visibility on focus and emptiness. Event handlers are attached in OnResume and removed in
 * OnPause. Layout changes such as the keyboard opening adjust the content's bottom margin, then
 * re-measure the page to choose between a stretchable and a fixed indent above the info message.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Text;
using Android.Util;
using Android.Widget;
using Android.Runtime;
using Android.Views.InputMethods;
using Caltavia.Android;
using Wearable.Common;
using static Wearable.Common.WearableAppTrace;


namespace Wearable.Android
{
    [Activity(
        ScreenOrientation = ScreenOrientation.Portrait,
        Label = "@string/forgot_password_title",
        Theme = "@style/Theme.WearableApp",
        WindowSoftInputMode = SoftInput.StateAlwaysHidden
    )]
    public sealed class ResetPasswordConfirmationAcitvity : WearableAppActivity
    {
        private OneClickButton continueButton;

        private EditText panelistEditText;
        private EditText panelistHintEditText;
        private View panelistHintLayout;

        private ClickableTextSpan panelRelationsLink;

        private View containerView;
        private View contentView;
        private View maxInfoIndentView;
        private View fixedInfoIndentView;
        private ScrollView scrollView;
        private View payloadView;

        /// <summary>
        /// Minimum indent height in pixels, read from the PasswordUpdatedAdvisoryHeight dimension.
        /// If the stretchable indent would come out shorter than this, the fixed indent is shown
        /// instead.
        /// </summary>
        private int fixedInfoIntentSize;    // use indent height in layout min_height::fixed_info as tolerance

        //==========================================================
        protected override Screen ScreenId => Screen.ResetPasswordConfirmation;
        /// <summary>
        /// Until preference setup is completed the screen is forced to the light theme; after that
        /// the base class decides.
        /// </summary>
        protected override Settings.ColorThemePreference DesiredColorTheme => PreferencesSetupCompleted ? base.DesiredColorTheme : Settings.ColorThemePreference.Light;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Set first so that leaving by Back or by any path other than a valid Continue reports
            // Canceled.
            SetResult(Result.Canceled);

            SetContentViewLightModeIfPrefs(Resource.Layout.LandingResetPasswordConfirmation);

            continueButton = FindViewById<OneClickButton>(Resource.Id.ContinueButton);

            panelistEditText = FindViewById<EditText>(Resource.Id.PanelistEditText);
            panelistEditText.SetAllCapsInput();
            panelistHintLayout = FindViewById(Resource.Id.PanelistEditTextLayout);
            panelistHintEditText = FindViewById<EditText>(Resource.Id.PanelistEditTextHint);
            panelistHintEditText.SetAllCapsInput();
            // Converts the pixel dimension to sp so it can be fed back to SetTextSize. For
            // example, 48 px at a scaled density of 2.0 gives 24 sp.
            var hintEditTextFontSize = Resources.GetDimension(Resource.Dimension.PanelistEditTextTextSize) / Resources.DisplayMetrics.ScaledDensity;
            // An Unspecified spec with size 0 lets the hint field measure at its natural,
            // unconstrained width.
            var measureSpec = View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
            panelistHintEditText.Measure(measureSpec, measureSpec);

            // The available width is the window width minus one side strip on each side, for
            // example 1080 − 2 × 60 = 960 px.
            var maxHintTextWidth = GetWindowSize().X - (int)(Resources.GetDimension(Resource.Dimension.NavigationSideStripWidth) * 2);
            // Shrinks the hint text by 1 sp per pass and re-measures until it fits or reaches 1
            // sp. For example, 24 sp text measuring 1000 px against 960 px tries 23 sp next.
            while (panelistHintEditText.MeasuredWidth > maxHintTextWidth && hintEditTextFontSize > 1)
            {
                panelistHintEditText.SetTextSize(ComplexUnitType.Sp, (hintEditTextFontSize -= 1));
                panelistHintEditText.Measure(measureSpec, measureSpec);
            }

            if (savedInstanceState == null)
            {   // retain User input from forgot password flow
                // Only on a fresh start; after recreation the saved view state restores the text.
                // Both fields get the value so the hint and the real field agree.
                panelistEditText.Text = panelistHintEditText.Text = Intent.GetStringExtra("ExtraUserNameId");
            }

            var helpTextView = FindViewById<TextView>(Resource.Id.HelpTextView);
            // The first clickable span returned is the one whose Click handler is attached in
            // OnResume.
            panelRelationsLink = helpTextView.SetupTextWithLinks(
                    Resource.String.reset_password_confirmation_help,
                    Resource.String.clickable_here_spannablestring)[0];

            containerView = FindViewById(Resource.Id.ResetPasswordConfirmationContainer);
            contentView = FindViewById(Resource.Id.ResetPasswordConfirmationInner);
            maxInfoIndentView = FindViewById(Resource.Id.ResetPasswordConfirmationContentIndentMax);
            fixedInfoIndentView = FindViewById(Resource.Id.ResetPasswordConfirmationContentIndentFixed);
            scrollView = FindViewById<ScrollView>(Resource.Id.ResetPasswordConfirmationScrollView);
            payloadView = FindViewById(Resource.Id.ResetPasswordConfirmationContent);
            fixedInfoIntentSize = Convert.ToInt32(Resources.GetDimension(Resource.Dimension.PasswordUpdatedAdvisoryHeight));



            // Sets the button and navigation state from the text taken from the intent.
            UpdateContinueButton();

            // The returned task is not awaited; it finishes on a later UI pass once the content
            // has a width.
            UpdateInfoMessageLocation();
        }

        protected override void OnPostCreate(Bundle savedInstanceState)
        {
            base.OnPostCreate(savedInstanceState);
            // Runs after OnCreate has filled the text, so a prefilled id shows the real field and
            // takes focus instead of the hint.
            UpdatePanelistEditText();
        }

        protected override void OnRestoreInstanceState(Bundle savedInstanceState)
        {
            base.OnRestoreInstanceState(savedInstanceState);
            // Restored text arrives only here, so the field swap and the button state are redone
            // from it.
            UpdatePanelistEditText();
            UpdateContinueButton();
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Every subscription here has a matching removal in OnPause, so handlers do not pile
            // up across pause/resume cycles.
            continueButton.Click += OnContinueClicked;
            panelistHintEditText.FocusChange += OnEditTextFocusChanged;

            panelistEditText.AfterTextChanged += OnPanelistEditTextChanged;
            panelistHintEditText.TextChanged += OnPanelistHintEditTextChanged;

            panelRelationsLink.Click += OnContactUsClicked;
            panelistEditText.FocusChange += OnEditTextFocusChanged;

            containerView.LayoutChange += OnResetPasswordConfirmationLayoutChanged;
        }

        protected override void OnPause()
        {
            base.OnPause();

            continueButton.Click -= OnContinueClicked;
            panelistHintEditText.FocusChange -= OnEditTextFocusChanged;

            panelistEditText.AfterTextChanged -= OnPanelistEditTextChanged;
            panelistHintEditText.TextChanged -= OnPanelistHintEditTextChanged;

            panelRelationsLink.Click -= OnContactUsClicked;
            panelistEditText.FocusChange -= OnEditTextFocusChanged;

            containerView.LayoutChange -= OnResetPasswordConfirmationLayoutChanged;
        }

        #region EditText
        private void OnContinueClicked(object sender, EventArgs args)
        {
            if (!string.IsNullOrWhiteSpace(panelistEditText.Text))      // double proof, only happen when user press enter
                SetResult(Result.Ok, new Intent().PutExtra("ExtraUserNameId", panelistEditText.Text.Trim()));

            // Finishes even when the text is blank, in which case the Canceled result set in
            // OnCreate stands.
            Finish();
        }

        /// <summary>
        /// Shared by both fields. Focus on either one shows the real field, hides the hint, and
        /// moves focus and the keyboard to the real field. Loss of focus is handled only for the
        /// real field: it hides the keyboard and, if the text is empty, brings the hint back.
        /// </summary>
        private void OnEditTextFocusChanged(object sender, View.FocusChangeEventArgs focusChangedEventArgs)
        {
            if (focusChangedEventArgs.HasFocus)
            {
                panelistHintLayout.Visibility = ViewStates.Visible;
                panelistHintEditText.Visibility = ViewStates.Gone;

                panelistEditText.RequestFocus();
                InputMgr.ShowSoftInput(panelistEditText, ShowFlags.Implicit);
            }
            else
            {
                if (sender == panelistEditText)
                {
                    InputMgr.HideSoftInputFromWindow(panelistEditText.WindowToken, HideSoftInputFlags.None);
                    if (string.IsNullOrEmpty(panelistEditText.Text))
                    {
                        panelistHintLayout.Visibility = ViewStates.Gone;
                        panelistHintEditText.Visibility = ViewStates.Visible;
                    }
                }
            }
        }

        //---------------------------
        private void OnPanelistEditTextChanged(object _1, AfterTextChangedEventArgs _2)
        {
            // The equality check stops the two fields from setting each other back and forth,
            // because writing the hint raises its TextChanged, which writes the real field.
            if (!string.Equals(panelistHintEditText.Text, panelistEditText.Text))
                panelistHintEditText.Text = panelistEditText.Text;

            UpdateContinueButton();
        }

        private void OnPanelistHintEditTextChanged(object a, global::Android.Text.TextChangedEventArgs args)
        {
            // args.Text is a character sequence, so it is joined into a managed string before
            // comparing.
            var text = string.Join(string.Empty, args.Text);
            if (!string.Equals(text, panelistEditText.Text))
            {
                panelistEditText.Text = text;
                // Puts the cursor just after the changed span. For example, typing one character
                // at index 3 gives Start 3 + AfterCount 1 = index 4.
                panelistEditText.SetSelection(args.Start + args.AfterCount);

                // Only non-empty text moves focus; the focus handler then swaps the hint out for
                // the real field.
                if (!string.IsNullOrEmpty(text))
                    panelistEditText.RequestFocus();
            }
        }

        // ==========================================================
        private void UpdateContinueButton()
        {
            CheckUIThread();
            continueButton.Enabled = !string.IsNullOrWhiteSpace(panelistEditText.Text);
            // Always the opposite of the button's state: enabled only while the field is blank or
            // whitespace.
            ExternalNavigationEnabled = string.IsNullOrWhiteSpace(panelistEditText.Text);
        }

        private void UpdatePanelistEditText()
        {
            CheckUIThread();
            if (!string.IsNullOrEmpty(panelistEditText.Text))
            {
                panelistHintLayout.Visibility = ViewStates.Visible;
                panelistHintEditText.Visibility = ViewStates.Gone;
                panelistEditText.RequestFocus();
            }
        }
        #endregion

        private void OnResetPasswordConfirmationLayoutChanged(object a, View.LayoutChangeEventArgs args)
        {
            CheckUIThread();

            if (!(contentView.LayoutParameters is ViewGroup.MarginLayoutParams lp))
                return;

            // Equals the new container height minus the old one, (Bottom − Top) − (OldBottom −
            // OldTop). For example, a shrink from 1800 to 1200 px adds −600 to the margin.
            var totalHeight = args.Bottom + args.OldTop - args.OldBottom - args.Top;
            var newBottomMargin = lp.BottomMargin + totalHeight;

            // bound bottom margin between [-(continueButtonHeight + sideStripWidth), 0]
            if (newBottomMargin > 0)
            {
                // Growth that would make the margin positive stops at 0, the margin's resting
                // position.
                newBottomMargin = 0;
            }
            else
            {
                var continueButtonHeight = continueButton?.Height ?? 0;
                // The lowest margin allowed. For example, a 150 px button and a 60 px strip give
                // −210.
                var upperBound = -(continueButtonHeight + Convert.ToInt32(Resources.GetDimension(Resource.Dimension.NavigationSideStripWidth)));
                if (newBottomMargin < upperBound)
                    newBottomMargin = upperBound;
            }

            // avoid redraw again if there is no change in layout
            if (newBottomMargin != lp.BottomMargin)
            {
                lp.SetMargins(0, 0, 0, newBottomMargin);
                contentView.RequestLayout();
                // The margin changed the space left for the content, so the indent choice is
                // re-run; the task is discarded.
                var _ = UpdateInfoMessageLocation();
            }
        }

        /// <summary>
        /// Posts CheckLayout to the content view, re-posting until the view has a width. It then
        /// measures the payload with the stretchable indent shown and falls back to the fixed
        /// indent when the stretchable one would be too short. The task completes with true after
        /// deciding, or with false if the activity is finishing or destroyed first.
        /// </summary>
        private async Task UpdateInfoMessageLocation()
        {
            CheckUIThread();
            var layoutCompleteTcs = new TaskCompletionSource<bool>();

            void CheckLayout()
            {
                if (IsFinishing || IsDestroyed)
                {
                    layoutCompleteTcs.SetResult(false);
                    return;
                }
                if (contentView.Width > 0)
                {
                    maxInfoIndentView.Visibility = ViewStates.Visible;
                    fixedInfoIndentView.Visibility = ViewStates.Gone;

                    // Exactly the scroll view's height, so the stretchable indent is measured at
                    // whatever space the rest of the payload leaves.
                    var heightSpec = View.MeasureSpec.MakeMeasureSpec(scrollView.Height, MeasureSpecMode.Exactly);
                    var widthSpec = View.MeasureSpec.MakeMeasureSpec(contentView.Width, MeasureSpecMode.Exactly);
                    payloadView.Measure(widthSpec, heightSpec);

                    if (maxInfoIndentView.MeasuredHeight < fixedInfoIntentSize)
                    {
                        maxInfoIndentView.Visibility = ViewStates.Gone;
                        fixedInfoIndentView.Visibility = ViewStates.Visible;
                    }

                    layoutCompleteTcs.SetResult(true);
                }
                else
                {   // layout not yet determined at this moment, check again on the next post.
                    contentView.Post(CheckLayout);
                }
            }

            contentView.Post(CheckLayout);

            await layoutCompleteTcs.Task;
        }

        /// <summary>
        /// Looks up and calls the panel relations number for the trimmed id currently entered.
        /// </summary>
        protected override void CallPanelRelationsTeam() => LookupPrsPhoneNumberAndCall(panelistEditText.Text.Trim());
    }
}

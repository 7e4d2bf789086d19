/*
 * Shows a screen where the user enters a device serial number and returns it to the caller as the
 * activity result. The screen has two fields whose text is mirrored: a large hint field, shown
 * while the input is empty and unfocused, and the real input field, shown once either field gains
 * focus. Handlers are attached in OnResume and detached in OnPause, so they only run while the
 * screen is in the foreground. When the container's size changes, the content's bottom margin
 * shifts and a posted remeasure picks one of two info-indent views.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Android.Text;
using Android.Util;
using Caltavia.Android;
using AndroidX.AppCompat.App;
using Wearable.Common;

namespace Wearable.Android
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, Label = "@string/forgot_panelist_id_title", Theme = "@style/Theme.WearableApp", WindowSoftInputMode = SoftInput.StateAlwaysHidden)]
    public sealed class ForgotPanelistIdActivity : WearableAppActivity
    {
        private View containerView;
        private View contentView;
        private OneClickButton submitButton;
        private EditText serialEditText;
        private EditText serialHintEditText;
        private View serialHintLayout;
        private ClickableTextSpan panelRelationsLink;
        private View maxInfoIndentView;
        private View fixedInfoIndentView;
        private ScrollView scrollView;
        private View payloadView;
        private int fixedInfoIntentSize;

        protected override WearableAppTrace.Screen ScreenId => WearableAppTrace.Screen.ForgotPanelistId;
        protected override Settings.ColorThemePreference DesiredColorTheme => PreferencesSetupCompleted ? base.DesiredColorTheme : Settings.ColorThemePreference.Light;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The result stays Canceled unless submit replaces it, so leaving any other way
            // reports a cancel.
            SetResult(Result.Canceled);
            SetContentViewLightModeIfPrefs(Resource.Layout.forgot_panelistid_activity);

            containerView = FindViewById(Resource.Id.containerLayout);
            contentView = FindViewById(Resource.Id.contentLayout);
            submitButton = FindViewById<OneClickButton>(Resource.Id.submitButton);
            serialEditText = FindViewById<EditText>(Resource.Id.serialNumberEditText);
            serialEditText.SetAllCapsInput();
            serialHintLayout = FindViewById(Resource.Id.serialNumberHintLayout);
            serialHintEditText = FindViewById<EditText>(Resource.Id.serialNumberHintEditText);
            serialHintEditText.SetAllCapsInput();

            // Start the hint font at the very large text size and then decrease the font size until it fits based on the device's width
            var normalFontSize = Resources.GetDimension(Resource.Dimension.very_large_text_size) / Resources.DisplayMetrics.ScaledDensity;
            // An Unspecified spec measures the hint at its natural, unconstrained width, so the
            // loop below compares the true text width.
            int widthMeasureSpec = View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
            serialHintEditText.Measure(widthMeasureSpec, widthMeasureSpec);
            // The available width is the window width minus the default padding on both sides.
            int maxWidth = GetWindowSize().X - (int) Resources.GetDimension(Resource.Dimension.default_padding) * 2;

            // Each pass lowers the size by 1sp and remeasures. If a 40sp hint measures 500px
            // against a 400px limit, it tries 39sp, then 38sp, until it fits. It stops at 1sp even
            // if the text is still too wide.
            while (serialHintEditText.MeasuredWidth > maxWidth && normalFontSize > 1f)
            {
                serialHintEditText.SetTextSize(ComplexUnitType.Sp, --normalFontSize);
                serialHintEditText.Measure(widthMeasureSpec, widthMeasureSpec);
            }

            var infoTextView = FindViewById<TextView>(Resource.Id.infoTextView);
            // Only the first span returned is kept; it becomes the contact link whose click is
            // wired in OnResume.
            this.panelRelationsLink = infoTextView.SetupTextWithLinks(Resource.String.forgot_panelist_id_link_text, Resource.String.current_panel_relations_phone_number)[0];

            maxInfoIndentView = FindViewById(Resource.Id.maxInfoIndentView);
            fixedInfoIndentView = FindViewById(Resource.Id.fixedInfoIndentView);
            scrollView = FindViewById<ScrollView>(Resource.Id.scrollview);
            payloadView = FindViewById(Resource.Id.payloadLayout);

            // Pixel threshold that UpdateInfoMessageLocation compares against the measured height
            // of the max indent view.
            fixedInfoIntentSize = Convert.ToInt32(Resources.GetDimension(Resource.Dimension.long_info_message_view_max_height));

            UpdateSubmitButton();
            // The returned task is not awaited; the measurement runs later from a post to the
            // content view.
            UpdateInfoMessageLocation();
        }

        protected override void OnRestoreInstanceState(Bundle savedInstanceState)
        {
            base.OnRestoreInstanceState(savedInstanceState);
            // Restored non-empty text reveals the real input field, and the submit state is
            // re-evaluated for that text.
            UpdateSerialEditText();
            UpdateSubmitButton();
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Each subscription here has a matching removal in OnPause; keeping the pairs
            // symmetric stops handlers being added twice across resumes.
            submitButton.Click += OnSubmitClicked;
            serialHintEditText.FocusChange += OnEditTextFocusChanged;
            serialEditText.AfterTextChanged += OnSerialTextChanged;
            serialHintEditText.TextChanged += OnSerialHintTextChanged;
            panelRelationsLink.Click += OnContactUsClicked;
            serialEditText.FocusChange += OnEditTextFocusChanged;
            containerView.LayoutChange += OnForgotPanelistIdLayoutChanged;
        }

        protected override void OnPause()
        {
            base.OnPause();
            submitButton.Click -= OnSubmitClicked;
            serialHintEditText.FocusChange -= OnEditTextFocusChanged;
            serialEditText.AfterTextChanged -= OnSerialTextChanged;
            serialHintEditText.TextChanged -= OnSerialHintTextChanged;
            panelRelationsLink.Click -= OnContactUsClicked;
            serialEditText.FocusChange -= OnEditTextFocusChanged;
            containerView.LayoutChange -= OnForgotPanelistIdLayoutChanged;
        }

        private void OnSubmitClicked(object sender, EventArgs args)
        {
            // The trimmed serial is returned under the "ExtraUserNameId" extra.
            SetResult(Result.Ok, new Intent().PutExtra("ExtraUserNameId", serialEditText.Text.Trim()));
            Finish();
        }

        private void OnEditTextFocusChanged(object sender, View.FocusChangeEventArgs focusChangedEventArgs)
        {
            // Focus on either field swaps in the real input layout, moves focus to the real field
            // and forces the keyboard open.
            if (focusChangedEventArgs.HasFocus)
            {
                serialHintLayout.Visibility = ViewStates.Visible;
                serialHintEditText.Visibility = ViewStates.Gone;
                serialEditText.RequestFocus();
                InputMgr.ShowSoftInput(serialEditText, ShowFlags.Forced);
            }
            else if (sender == serialEditText)
            {
                // Only the real field losing focus hides the keyboard. The hint field reappears
                // only if no text was entered.
                InputMgr.HideSoftInputFromWindow(serialEditText.WindowToken, HideSoftInputFlags.None);
                if (string.IsNullOrEmpty(serialEditText.Text))
                {
                    serialHintLayout.Visibility = ViewStates.Gone;
                    serialHintEditText.Visibility = ViewStates.Visible;
                }
            }
        }

        private void OnSerialTextChanged(object _1, AfterTextChangedEventArgs _2)
        {
            // The equality check stops the two text handlers from feeding each other. Setting the
            // hint text fires OnSerialHintTextChanged, which finds equal text and does nothing.
            if (!string.Equals(serialEditText.Text, serialHintEditText.Text))
                serialHintEditText.Text = serialEditText.Text;

            UpdateSubmitButton();
        }

        private void OnSerialHintTextChanged(object sender, TextChangedEventArgs args)
        {
            // args.Text is a character sequence; joining it gives the hint field's full new text.
            var newSerialText = string.Join(string.Empty, args.Text);
            if (!string.Equals(newSerialText, serialEditText.Text))
            {
                serialEditText.Text = newSerialText;
                // The caret goes to the end of the changed range. For example, typing one
                // character at index 3 gives 3 + 1, so the caret lands at 4.
                serialEditText.SetSelection(args.Start + args.AfterCount);
                // Focus moves to the real field only when there is text, so clearing the hint
                // leaves focus where it is.
                if (!string.IsNullOrEmpty(newSerialText))
                    serialEditText.RequestFocus();
            }
        }

        private void UpdateSubmitButton()
        {
            CheckUIThread();
            // Text made only of whitespace keeps submit disabled.
            submitButton.Enabled = !string.IsNullOrWhiteSpace(serialEditText.Text);
        }
        
        private void UpdateSerialEditText()
        {
            CheckUIThread();
            if (!string.IsNullOrEmpty(this.serialEditText.Text))
            {
                serialHintLayout.Visibility = ViewStates.Visible;
                serialHintEditText.Visibility = ViewStates.Gone;
                serialEditText.RequestFocus();
            }
        }

        /// <summary>
        /// The phone lookup uses the trimmed serial text, which may be empty.
        /// </summary>
        protected override void CallPanelRelationsTeam() => LookupPrsPhoneNumberAndCall(serialEditText.Text.Trim());

        private void OnForgotPanelistIdLayoutChanged(object sender, View.LayoutChangeEventArgs args)
        {
            CheckUIThread();
            if (!(this.contentView.LayoutParameters is ViewGroup.MarginLayoutParams lp))
                return;

            // This is the change in container height: (Bottom - Top) - (OldBottom - OldTop). If
            // the height shrinks from 1000 to 700 px, the margin drops by 300.
            var extraBottomMargin = args.Bottom + args.OldTop - args.OldBottom - args.Top;
            var bottomMargin = lp.BottomMargin + extraBottomMargin;

            // The margin is clamped to the range from -(button height + default padding) to 0.
            // With a 120 px button and 16 px padding, the lowest value is -136.
            if (bottomMargin > 0)
            {
                bottomMargin = 0;
            }
            else
            {
                var minBottomMargin = -(submitButton?.Height ?? 0) - Convert.ToInt32(Resources.GetDimension(Resource.Dimension.default_padding));
                if (bottomMargin < minBottomMargin)
                    bottomMargin = minBottomMargin;
            }

            // An unchanged margin skips the relayout and the remeasure.
            if (bottomMargin != lp.BottomMargin)
            {
                lp.SetMargins(0, 0, 0, bottomMargin);
                this.contentView.RequestLayout();
                // Fire-and-forget; the measurement completes on a later post.
                _ = UpdateInfoMessageLocation();
            }
        }

        private async Task UpdateInfoMessageLocation()
        {
            CheckUIThread();
            // The task completes with true once the measurement ran, or with false if the activity
            // is finishing or destroyed.
            var layoutCompleteTcs = new TaskCompletionSource<bool>();
            Action measureInfoMessage = null;
            // The lambda keeps reposting itself to the content view until the view has a non-zero
            // width, that is, until it has been laid out.
            measureInfoMessage = () =>
                {
                    if (IsFinishing || IsDestroyed)
                        layoutCompleteTcs.SetResult(false);
                    else if (contentView.Width > 0)
                    {
                        // We must reset the max height of the last info message to get a clean measure of the payload height
                        maxInfoIndentView.Visibility = ViewStates.Visible;
                        fixedInfoIndentView.Visibility = ViewStates.Gone;
                        // The payload is measured at exactly the content width and exactly the
                        // scroll view's height.
                        var widthMeasureSpect = View.MeasureSpec.MakeMeasureSpec(scrollView.Height, MeasureSpecMode.Exactly);
                        var payloadWidthMeasureSpec = View.MeasureSpec.MakeMeasureSpec(contentView.Width, MeasureSpecMode.Exactly);
                        payloadView.Measure(payloadWidthMeasureSpec, widthMeasureSpect);
                        // A max indent shorter than the fixed size is replaced by the fixed
                        // indent; otherwise the max indent stays visible.
                        if (maxInfoIndentView.MeasuredHeight < fixedInfoIntentSize)
                        {
                            maxInfoIndentView.Visibility = ViewStates.Gone;
                            fixedInfoIndentView.Visibility = ViewStates.Visible;
                        }

                        layoutCompleteTcs.SetResult(true);
                    }
                    else
                        contentView.Post(measureInfoMessage);
                };
            this.contentView.Post(measureInfoMessage);

            // Resumes only after the posted measurement has set the result.
            await layoutCompleteTcs.Task;
        }
    }
}

/*
 * Shows a full-screen verification-code dialog and reports the user's actions through events. The
 * constructor finds the views, sets the initial state and registers the dialog as their click,
 * text and layout listener. Typing re-evaluates the submit button and hides the code error. Submit
 * passes the typed code to the caller, resend clears the entry and both errors, and any other
 * click cancels. Callers configure the dialog through chained setters that return the same
 * instance, and show failures with SetCodeErrorVisible or SetTimeoutErrorVisible, calling each on
 * the UI thread.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using Java.Lang;
using Caltavia.Android;
using static Wearable.Common.IDs;

namespace Wearable.Android
{
    /// <summary>
    /// The dialog is its own listener for clicks, text edits and container layout changes, so the
    /// handlers below can reach the shared view fields directly.
    /// </summary>
    public sealed class AuthenticationMfaDialog : FullScreenDialog, View.IOnClickListener, ITextWatcher, View.IOnLayoutChangeListener
    {
        public AuthenticationMfaDialog(Context context) : base(context)
        {
            SetCancelable(true);
            SetContentView(Resource.Layout.dialog_authentication_mfa);

            var actionBar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar_action_bar);
            actionBarTitle = FindViewById<TextView>(Resource.Id.text_view_actionbar_title);
            // This is the default title, and SetTitle can replace it later.
            actionBarTitle.SetText(Resource.String.avatars_use_sign_in_button);
            actionBar.SetNavigationIcon(Resource.Drawable.action_arrow_left);
            // The navigation arrow is neither the submit nor the resend view, so its click reaches
            // the cancel branch of OnClick.
            actionBar.SetNavigationOnClickListener(this);

            explanationText = FindViewById<TextView>(Resource.Id.explanation_text_view);
            avatarView = FindViewById<ImageView>(Resource.Id.image_view_avatar);
            avatarView.SetViewClipToOutline();
            profileName = FindViewById<TextView>(Resource.Id.text_view_name);
            profileId = FindViewById<TextView>(Resource.Id.text_view_id);
            profileArea = FindViewById(Resource.Id.linear_layout_user_id);
            helpView = FindViewById(Resource.Id.view_finish_row_one_button);
            var helpLinkView = FindViewById<TextView>(Resource.Id.point_two_explanation_text);
            // Only the first clickable span returned is kept, so only that span raises
            // HelpLinkClicked.
            helpLink = helpLinkView.SetupTextWithLinks(Resource.String.common_cisco_policy, Resource.String.common_toc)[0];
            submitButton = FindViewById<OneClickButton>(Resource.Id.button_submit_verification_code);
            codeErrorMessage = FindViewById<TextView>(Resource.Id.text_view_code_error_message);
            verificationCodeEntry = FindViewById<EditText>(Resource.Id.edit_text_verification_code);
            resendCodeText = FindViewById(Resource.Id.point_three_explanation_text);
            contentScroll = FindViewById<ScrollView>(Resource.Id.verification_code_scroll_view);
            container = FindViewById(Resource.Id.button_container);
            contentView = FindViewById(Resource.Id.authentication_content);
            timeoutErrorMessage = FindViewById<TextView>(Resource.Id.text_view_timeout_message);

            // The button is enabled only when the entry has text and the timeout message is gone,
            // so an empty entry starts with the button disabled.
            UpdateSubmitButton();

            helpLink.Click += OnHelpLinkClicked;
            submitButton.SetOnClickListener(this);
            verificationCodeEntry.AddTextChangedListener(this);
            resendCodeText.SetOnClickListener(this);

            // The container's height changes feed the bottom-margin adjustment in OnLayoutChange.
            container.AddOnLayoutChangeListener(this);
        }

        void View.IOnClickListener.OnClick(View v)
        {
            CaltaviaApp.CheckUIThread();
            if (v == submitButton)
            {
                // The code is passed exactly as typed, and no trimming or validation happens here.
                SubmitButtonClicked?.Invoke(this, verificationCodeEntry.Text);
            }
            else if (v == resendCodeText)
            {
                // Clearing the text fires AfterTextChanged, which disables the button for the
                // empty entry before the errors are hidden and the entry is re-enabled.
                verificationCodeEntry.Text = string.Empty;
                SetTimeoutErrorVisible(false);
                SetCodeErrorVisible(false);
                ResendVerificationCodeRequested?.Invoke(this, EventArgs.Empty);
            }
            else
            {
                // Reached for the toolbar navigation click.
                Cancel();
            }
        }

        /// <inheritdoc cref="global::Android.App.Dialog.Cancel" />
        /// <remarks>
        /// This override is required to stop data flows of this object accurately. Instance of this class won't work after this method is called.
        /// </remarks>
        public override void Cancel()
        {
            base.Cancel();
            // Each listener registered in the constructor is removed here, so later events no
            // longer reach this instance.
            helpLink.Click -= OnHelpLinkClicked;
            submitButton.SetOnClickListener(null);
            verificationCodeEntry.RemoveTextChangedListener(this);
            resendCodeText.SetOnClickListener(null);
            container.RemoveOnLayoutChangeListener(this);
        }

        public AuthenticationMfaDialog SetTitle(int strResId)
        {
            CaltaviaApp.CheckUIThread();
            actionBarTitle.SetText(strResId);
            return this;
        }

        public AuthenticationMfaDialog SetExplanationMessage(int strResId, params Java.Lang.Object[] args)
        {
            CaltaviaApp.CheckUIThread();
            // The format arguments are substituted into the string resource.
            explanationText.Text = explanationText.Context.GetString(strResId, args);
            return this;
        }

        public AuthenticationMfaDialog SetProfileIcon(Avatar? avatar)
        {
            CaltaviaApp.CheckUIThread();
            avatarView.SetAvatar(avatar);
            return this;
        }

        public AuthenticationMfaDialog SetProfileIcon(string avatar)
        {
            CaltaviaApp.CheckUIThread();
            avatarView.SetAvatar(avatar);
            return this;
        }

        public AuthenticationMfaDialog SetProfileName(string name)
        {
            CaltaviaApp.CheckUIThread();
            profileName.Text = name;
            return this;
        }

        public AuthenticationMfaDialog SetProfileId(string panelistId)
        {
            CaltaviaApp.CheckUIThread();
            profileId.Text = panelistId;
            return this;
        }

        public AuthenticationMfaDialog SetProfileAreaVisible(bool isVisible)
        {
            CaltaviaApp.CheckUIThread();
            // Gone also removes the area from layout, so no empty space is left.
            profileArea.Visibility = isVisible ? ViewStates.Visible : ViewStates.Gone;
            return this;
        }

        public AuthenticationMfaDialog SetHelpViewVisible(bool isVisible)
        {
            CaltaviaApp.CheckUIThread();
            helpView.Visibility = isVisible ? ViewStates.Visible : ViewStates.Gone;
            return this;
        }

        private void OnHelpLinkClicked(object sender, EventArgs args)
        {
            // The original sender is forwarded unchanged, not the dialog.
            HelpLinkClicked?.Invoke(sender, args);
        }

        public AuthenticationMfaDialog SetButtonText(int strResId)
        {
            CaltaviaApp.CheckUIThread();
            submitButton.SetText(strResId);
            return this;
        }

        public void SetCodeErrorVisible(bool isVisible)
        {
            CaltaviaApp.CheckUIThread();
            if (isVisible)
            {
                // The button stays disabled until the next edit, because AfterTextChanged is the
                // only place that enables it again.
                submitButton.Enabled = false;
                codeErrorMessage.Visibility = ViewStates.Visible;
                // Post delays the scroll until after the pending layout, so the view can reach the
                // newly shown message at the bottom.
                contentScroll.Post(() => contentScroll?.FullScroll(FocusSearchDirection.Down));
            }
            else
            {
                codeErrorMessage.Visibility = ViewStates.Gone;
            }
        }

        public void SetTimeoutErrorVisible(bool isVisible)
        {
            CaltaviaApp.CheckUIThread();
            if (isVisible)
            {
                // A timeout locks both the entry and the button, and hides the code error so only
                // one error shows.
                submitButton.Enabled = false;
                verificationCodeEntry.Enabled = false;
                codeErrorMessage.Visibility = ViewStates.Gone;
                timeoutErrorMessage.Visibility = ViewStates.Visible;
                contentScroll.Post(() => contentScroll?.FullScroll(FocusSearchDirection.Down));
            }
            else
            {
                // The submit button is not re-enabled here, and it stays disabled until the text
                // changes again.
                timeoutErrorMessage.Visibility = ViewStates.Gone;
                verificationCodeEntry.Enabled = true;
            }
        }

        private void UpdateSubmitButton()
        {
            CaltaviaApp.CheckUIThread();
            // Because the timeout message's visibility counts, hiding it before the next edit lets
            // a non-empty entry enable the button.
            submitButton.Enabled = !string.IsNullOrEmpty(verificationCodeEntry.Text)
                && timeoutErrorMessage.Visibility == ViewStates.Gone;
        }

        void ITextWatcher.AfterTextChanged(IEditable s)
        {
            CaltaviaApp.CheckUIThread();
            UpdateSubmitButton();
            // Any edit, including the clearing done by resend, hides the code error.
            SetCodeErrorVisible(false);
        }

        void ITextWatcher.BeforeTextChanged(ICharSequence s, int start, int count, int after)
        {
        }

        void ITextWatcher.OnTextChanged(ICharSequence s, int start, int before, int count)
        {
        }

        void View.IOnLayoutChangeListener.OnLayoutChange(View _1, int _2, int top, int _3, int bottom, int _4, int oldTop, int _5, int oldBottom)
        {
            CaltaviaApp.CheckUIThread();
            if (contentView.LayoutParameters is not ViewGroup.MarginLayoutParams params_)
                return;

            // This is the container's new height minus its old one, for example (150 − 0) − (100 −
            // 0) = 50 when it grows from 100 to 150.
            var height = bottom + oldTop - oldBottom - top;
            // Growth raises the margin and shrinking lowers it, starting from the current margin.
            var bottomMargin = params_.BottomMargin + height;
            if (bottomMargin > 0)
            {
                // The margin never goes above 0, so with a current margin of −20 and growth of 50
                // the result of 30 is clamped to 0.
                bottomMargin = 0;
            }
            else
            {
                // The lower limit is minus the button height and two small margins, for example
                // −(48 + 2·8) = −64, so a result of −50 is kept.
                var topBoundary = -submitButton.Height - Convert.ToInt32(2 * submitButton.Resources.GetDimension(Resource.Dimension.margin_small));
                if (bottomMargin < topBoundary)
                    bottomMargin = topBoundary;
            }

            // An unchanged margin skips RequestLayout, which avoids another layout pass.
            if (bottomMargin == params_.BottomMargin)
                return;

            // The other three margins are set to 0, replacing any values they had.
            params_.SetMargins(0, 0, 0, bottomMargin);
            contentView.RequestLayout();
        }

        private readonly TextView actionBarTitle;
        private readonly TextView explanationText;
        private readonly ImageView avatarView;
        private readonly TextView profileName;
        private readonly TextView profileId;
        private readonly View profileArea;
        private readonly View helpView;
        private readonly ClickableTextSpan helpLink;
        private readonly OneClickButton submitButton;
        private readonly TextView codeErrorMessage;
        private readonly EditText verificationCodeEntry;
        private readonly View resendCodeText;
        private readonly ScrollView contentScroll;
        private readonly View container;
        private readonly View contentView;
        private readonly TextView timeoutErrorMessage;

        public event EventHandler HelpLinkClicked;
        /// <summary>
        /// The string argument is the raw entry text at the moment of the click.
        /// </summary>
        public event EventHandler<string> SubmitButtonClicked;
        /// <summary>
        /// This is raised after the entry and both error messages are cleared.
        /// </summary>
        public event EventHandler ResendVerificationCodeRequested;
    }
}

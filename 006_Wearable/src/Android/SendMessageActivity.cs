/*
 * Lets the user type a message, sends it through the contact-us API and reports the outcome in a
 * popup. The send button is enabled only while the text box has content, and external navigation
 * only while it is empty. Both states are recalculated on resume and on each text change. The
 * activity result stays Canceled unless the user confirms the sent popup, which sets Ok and
 * finishes.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using Caltavia.Android;
using Wearable.Common;

namespace Wearable.Android
{
    [Activity(
        Label = "@string/contact_us_send_message",
        ScreenOrientation = ScreenOrientation.Portrait,
        WindowSoftInputMode = SoftInput.AdjustResize,
        Theme = "@style/Theme.WearableApp")]
    public sealed class SendMessageActivity : WearableAppActivity
    {
        OneClickButton sendButton;
        EditText messageEditText;
        AlertDialog messageSentDialog;

        protected override WearableAppTrace.Screen ScreenId => WearableAppTrace.Screen.SendMessage;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_send_message);

            // Default result, so leaving the screen any other way reports Canceled to the caller.
            SetResult(Result.Canceled);

            sendButton = FindViewById<OneClickButton>(Resource.Id.send_message_send_button);
            messageEditText = FindViewById<EditText>(Resource.Id.send_message_message_edit_text);

            // Built once and reused for every successful send; being non-cancelable, only its OK
            // button closes it and completes the activity.
            messageSentDialog = new WearableAlertBuilder(this)
                .SetTitle(Resource.String.send_message_sent_popup_title)
                .SetMessage(Resource.String.send_message_sent_popup_body)
                .SetPositiveButton(Resource.String.send_message_sent_popup_ok_button, (s, e) =>
                {
                    SetResult(Result.Ok);
                    Finish();
                })
                .SetCancelable(false)
                .Create();

            messageSentDialog.SetCanceledOnTouchOutside(false);
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Syncs the button with the current text before the handlers are attached.
            UpdateSendButtonState();
            sendButton.Click += OnSendClicked;
            messageEditText.TextChanged += OnMessageTextChanged;
        }

        protected override void OnPause()
        {
            base.OnPause();
            sendButton.Click -= OnSendClicked;
            messageEditText.TextChanged -= OnMessageTextChanged;
        }

        /// <summary>
        /// Sending goes through DisallowForAdmin rather than calling SendMessage directly.
        /// </summary>
        void OnSendClicked(object sender, EventArgs e)
            => DisallowForAdmin<SendMessageActivity>(act => act.SendMessage());

        async Task SendMessage()
        {
            ShowWaitingAnimation(false, Resource.String.send_message_waiting_animation_text);

            try
            {
                var result = await RefreshTokenAndExecute(async (idToken, panelApiHostName) =>
                {
                    var httpClient = HttpClient;
                    var url = await LookupFuncApiUrl(
                        panelApiHostName,
                        AuthUtils.GetContactUsUrl);
                    // Tags are null when there is no household profile or it has no tags.
                    return await httpClient.ContactUs(
                        url,
                        new ContactUsRequest
                        {
                            Comment = messageEditText.Text,
                            Tags = HouseholdProfile?.Tags?.ToList()
                        },
                        idToken);
                });

                if (await WaitForResumedStateAsync())
                {
                    // The result popup is shown only if the activity is resumed. A null result
                    // falls to the generic error, and MessageInvalidChar gets the
                    // technical-difficulties text.
                    if (result?.StatusCode == System.Net.HttpStatusCode.OK)
                        ShowPopup(messageSentDialog);
                    else if (result?.ErrorCode == WearableAPI.Status.MessageInvalidChar)
                        ShowErrorPopup(Resource.String.launcher_technical_difficulties_popup_body);
                    else ShowErrorPopup(Resource.String.send_message_error_popup_body);
                }
            }
            catch (SessionExpiredException)
            {
                ShowSessionExpiredPopup();
            }

            // Reached after success, after either error popup and after the session-expired path.
            HideWaitingAnimation(false);
        }

        void OnMessageTextChanged(object sender, TextChangedEventArgs e)
            => UpdateSendButtonState();

        void UpdateSendButtonState()
        {
            CheckUIThread();
            sendButton.Enabled = !string.IsNullOrEmpty(messageEditText.Text);
            // Inverse of the button state: typing "Hi" enables sending and disables external
            // navigation, and clearing the box reverses both.
            ExternalNavigationEnabled = string.IsNullOrEmpty(messageEditText.Text);
        }
    }
}

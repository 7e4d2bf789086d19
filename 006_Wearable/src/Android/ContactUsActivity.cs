/*
 * Shows a contact screen with a call button and a send-message button. The send-message button is
 * hidden when no ID token is available. Clicks are wired only while the screen is resumed. When
 * SendMessageActivity returns OK, this screen closes.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.Runtime;
using Caltavia.Android;
using Wearable.Common;

namespace Wearable.Android
{
    [Activity(
        ScreenOrientation = ScreenOrientation.Portrait,
        Label = "@string/popup_menu_contact_us",
        Theme = "@style/Theme.WearableApp")]
    public sealed class ContactUsActivity : WearableAppActivity
    {
        private const int StaySignedRequestCode = 5003;
        private const int SendMessageRequestCode = 5004;

        private OneClickButton callButton, sendMessageButton;

        protected override WearableAppTrace.Screen ScreenId => WearableAppTrace.Screen.ContactUs;

        protected override async void OnCreate(global::Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_contact);

            callButton = FindViewById<OneClickButton>(Resource.Id.callButton);
            sendMessageButton = FindViewById<OneClickButton>(Resource.Id.sendMessageButton);
            // OnCreate is async void so that it can await the token. Because of this, the activity
            // may already be finishing or destroyed by the time the token arrives, which the
            // checks below guard against.
            var idToken = await (ApplicationContext as WearableApp).GetIdToken();
            // An empty or null token hides the send-message button; a non-empty token leaves it
            // visible.
            if (string.IsNullOrEmpty(idToken) && !IsDestroyed && !IsFinishing)
                sendMessageButton.Visibility = global::Android.Views.ViewStates.Gone;
        }

        protected override void OnResume()
        {
            base.OnResume();
            callButton.Click += OnCallClicked;
            sendMessageButton.Click += OnSendMessageClicked;
        }

        protected override void OnPause()
        {
            base.OnPause();
            callButton.Click -= OnCallClicked;
            sendMessageButton.Click -= OnSendMessageClicked;
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, global::Android.Content.Intent data)
        {
            switch (requestCode)
            {
                // Finishes for any result code. Only unhandled codes reach the base
                // implementation.
                case StaySignedRequestCode:
                    Finish();
                    break;
                case SendMessageRequestCode:
                    // The screen closes only when sending succeeded; otherwise the user stays
                    // here.
                    if (resultCode == Result.Ok)
                        Finish();
                    break;
                default:
                    base.OnActivityResult(requestCode, resultCode, data);
                    break;
            }
        }

        private void OnCallClicked(object sender, EventArgs args) => CallPanelRelationsTeam();

        private void OnSendMessageClicked(object sender, EventArgs args) =>
            StartActivityForResult<SendMessageActivity>(SendMessageRequestCode);
    }
}

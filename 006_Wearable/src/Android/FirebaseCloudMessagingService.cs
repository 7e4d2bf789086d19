/*
 * Receives Firebase Cloud Messaging pushes and token refreshes for the app. OnMessageReceived logs
 * each push to the trace database and drops it when the push setting is stored as false. Otherwise
 * it takes the text either from the notification body or from a JSON "data" payload whose
 * notificationType is "0", and it skips silent payloads. Messages to display go to AddNotification
 * on the UI thread. That method shows a system notification through SendNotification and then
 * either reloads the notification list or increments the unread counter. OnNewToken stores the new
 * token and posts install info again.
 */
namespace Wearable.Android
{
    #region Using

    using Firebase.Messaging;

    using Java.Lang;
    using Newtonsoft.Json;
    using Caltavia.Android;
    using static Caltavia.Common.CaltaviaAppTrace;
    using System;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;

    using static Wearable.Common.Firebase;

    using Exception = System.Exception;

    #endregion

    [global::Android.App.Service(Exported = false)]
    [global::Android.App.IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    [global::Android.App.IntentFilter(new[] { "com.google.firebase.INSTANCE_ID_EVENT" })]
    public sealed class FirebaseCloudMessagingService : FirebaseMessagingService
    {
        #region Fields

        // Non-null while SendNotification reads and writes the stored notification counter. Other
        // callers await it, so ids are assigned one at a time.
        private TaskCompletionSource<object> notificationProcessingTcs;

        #endregion

        public override void OnMessageReceived(RemoteMessage p0)
        {
            base.OnMessageReceived(p0);

            // Every later step needs WearableApp's databases and UI-thread helpers, so any other
            // application context ends handling here.
            if (ApplicationContext is not WearableApp app)
            {
                return;
            }

            // Renders the data pairs as a JSON-like object: data {notificationType: 0} is traced
            // as push:{"notificationType":"0"}, and no data gives push:{}.
            app.TraceLogDB.AddSystemTrace(SystemEvent.InboundMessage, $"push:{{{string.Join(",", p0?.Data?.Select(item => $"\"{item.Key}\":\"{item.Value}\"") ?? Array.Empty<string>())}}}");

            var value = app.SettingsDB.GetBool($"PushNotifications_{string.Empty}");
            // A missing setting counts as enabled. Only a stored false suppresses the push.
            if (!(value ?? true))
            {
                Utils.Common.Log.Warning("Unexpected push notification, ignored");
                return;
            }

            // A visible notification body takes priority over the data payload.
            var message = p0.GetNotification()?.Body;
            if (!string.IsNullOrEmpty(message))
            {
                Utils.Common.Log.Info("Firebase notification display message received: message = {0}", message);
                app.RunOnUiThread(() => this.AddNotification(app, message));
                return;
            }

            if (p0?.Data == null)
            {
                Utils.Common.Log.Error("No Firebase notification data");
                return;
            }

            // Only data messages whose notificationType is exactly "0" go on.
            if (!p0.Data.TryGetValue("notificationType", out var type) || !string.Equals(type, "0"))
            {
                Utils.Common.Log.Error("Firebase notification type mismatch");
                return;
            }

            if (!p0.Data.TryGetValue("data", out var data) || string.IsNullOrEmpty(data))
            {
                Utils.Common.Log.Error("No Firebase notification payload");
                return;
            }

            // Any error while parsing the JSON is logged, and the push is dropped.
            try
            {
                var payload = JsonConvert.DeserializeObject<NotificationData>(data);
                // A silent payload is only logged and never shown.
                if (payload?.IsSilent ?? false)
                {
                    Utils.Common.Log.Info("Silent Firebase notification received: message = {0}", payload.Message ?? string.Empty);
                    return;
                }

                if (!string.IsNullOrEmpty(payload?.Message))
                {
                    Utils.Common.Log.Info("Firebase notification data message received: message = {0}", payload.Message);
                    app.RunOnUiThread(() => this.AddNotification(app, payload.Message));
                    return;
                }

                Utils.Common.Log.Error("No Firebase notification message");
            }
            catch (Exception e)
            {
                Utils.Common.Log.Error("Exception while parsing Firebase notification payload: {0}, {1}", e.GetType(), e.Message);
            }
        }

        /// <summary>
        /// Notification processing logic, MUST be invoked via RunOnUiThread
        /// </summary>
        private async Task AddNotification(WearableApp app, string message)
        {
            CaltaviaApp.CheckUIThread();
            await this.SendNotification(app, message);
            // With a loader present, waits PushNotificationListReloadRespite and then refetches
            // without starting over. SessionExpiredException is caught and ignored, so the
            // notification already shown stays.
            if (app.NotificationLoader != null)
            {
                try
                {
                    await Task.Delay(PushNotificationListReloadRespite);
                    await app.FetchNotifications(CancellationToken.None, startOver: false);
                }
                catch (SessionExpiredException)
                {
                }
            }
            else if (app.UnreadNotificationsCount.HasValue)
            {
                // The counter is only incremented when it already has a value; null stays null.
                app.UnreadNotificationsCount += 1;
            }
        }

        public override void OnNewToken(string token)
        {
            base.OnNewToken(token);

            try
            {
                Utils.Common.Log.Debug("Firebase registration token received");

                if (this.ApplicationContext is WearableApp app)
                {
                    // The token is stored on the UI thread. If posting install info reports
                    // failure, AppInstallInfo is set to null.
                    app.RunOnUiThread(async () =>
                    { await app.SettingsDB.SetStringAsync("KeyRegistrationToken", token);
                        if (!await app.PostAppInstallInfo())
                        {
                            app.AppInstallInfo = null;
                        }
                    });
                }
            }
            catch (Exception e)
            {
                Utils.Common.Log.Error("FirebaseIIDService - OnTokenRefresh(): Exception while receiveing registration token = {0}", e?.ToString());
            }
        }

        private async Task SendNotification(WearableApp app, string message)
        {
            CaltaviaApp.CheckUIThread();

            // A loop rather than a single await, because another waiting caller may have set a new
            // source by the time this one resumes.
            while (this.notificationProcessingTcs != null)
            {
                await this.notificationProcessingTcs.Task;
            }

            this.notificationProcessingTcs = new TaskCompletionSource<object>(TaskCreationOptions.RunContinuationsAsynchronously);

            var prevNtfId = await app.SettingsDB.GetIntAsync("PushNotificationCount");
            // Ids run from 4096 to 65535 and then wrap. No stored value gives 4096, 4100 gives
            // 4101, and 65535 gives 4096.
            var notificationId = (prevNtfId.HasValue && prevNtfId.Value < 65535) ? prevNtfId.Value + 1 : 4096;

            await app.SettingsDB.SetIntAsync("PushNotificationCount", notificationId);

            // Released right after the counter is saved, so waiting callers continue before the
            // notification is built.
            this.notificationProcessingTcs.SetResult(null);
            this.notificationProcessingTcs = null;

            Utils.Common.Log.Debug("Showing Firebase notification id={0}", notificationId);

            app.TraceLogDB.AddSystemTrace(SystemEvent.InboundMessage, $"push:{{{$"id={notificationId}"}}}");

            // The tap opens SplashScreenActivity with MessagesActivity as the login destination.
            // Using notificationId as the request code keeps each notification's intent separate,
            // and OneShot lets it fire once.
            app.ShowAppNotification(notificationId, "notification_channel_firebase", string.Empty, message,
                global::Android.App.PendingIntent.GetActivity(this, notificationId,
                        new global::Android.Content.Intent(this, typeof(SplashScreenActivity))
                            .SetAction("android.intent.action.MAIN")
                            .AddCategory("android.intent.category.DEFAULT")
                            .PutExtra("ExtraLoginDestinationScreen", nameof(MessagesActivity))
                            .AddFlags(global::Android.Content.ActivityFlags.NewTask)
                            .AddFlags(global::Android.Content.ActivityFlags.SingleTop)
                            .AddFlags(global::Android.Content.ActivityFlags.ClearTop),
                        global::Android.App.PendingIntentFlags.OneShot));
        }
    }
}

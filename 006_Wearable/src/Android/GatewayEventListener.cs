/*
 * Listens, unexported, for two app-specific broadcast actions and, on the service-notification
 * action, brings up the splash screen with the dashboard requested as the destination after login.
 */
using Android.App;
using Android.Content;
using System;

namespace Wearable.Android
{
    [BroadcastReceiver(Exported = false)]
    [IntentFilter(new[] {"com.caltavia.companionapp.ACTION_REFRESH_GATEWAY_CERTIFICATE", "com.caltavia.mqttsn.svcnotification"})]
    public sealed class GatewayEventListener : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            // The certificate-refresh action also reaches this receiver but falls through with no
            // effect here.
            if (string.Equals("com.caltavia.mqttsn.svcnotification", intent.Action))
            {
                // NewTask is needed because a receiver's context has no activity task; SingleTop
                // plus ClearTop reuse an existing splash instance and drop activities above it.
                context.StartActivity(new Intent(context, typeof(SplashScreenActivity))
                    .SetAction(Intent.ActionMain)
                    .AddCategory(Intent.CategoryDefault)
                    .PutExtra("ExtraLoginDestinationScreen", typeof(DashboardActivity).Name)
                    .AddFlags(ActivityFlags.NewTask)
                    .AddFlags(ActivityFlags.SingleTop)
                    .AddFlags(ActivityFlags.ClearTop));
            }
        }
    }
}

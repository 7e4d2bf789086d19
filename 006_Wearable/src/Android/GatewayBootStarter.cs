/*
 * Declares a receiver, not exported to other apps, that subscribes to the boot-completed and
 * quick-boot power-on broadcasts in the default category.
 */
using Android.App;
using Android.Content;

namespace Wearable.Android
{
    [BroadcastReceiver(Exported = false)]
    [IntentFilter(new[] { Intent.ActionBootCompleted, "android.intent.action.QUICKBOOT_POWERON" }, Categories = new[] { Intent.CategoryDefault })]
    public sealed class GatewayBootStarter : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
        }
    }
}

/*
 * Shows a non-cancelable full-screen dialog telling the user disk space is insufficient, with a
 * scrollable message and a button that raises StorageSettingsRequested. Subscribers decide what
 * the request does.
 */
using Android.Text.Method;
using Android.Views;
using Android.Widget;
using Caltavia.Android;
using System;

namespace Wearable.Android;

public sealed class NotEnoughDiskSpaceDialog : FullScreenDialog, global::Android.Views.View.IOnClickListener
{
    public EventHandler StorageSettingsRequested;

    readonly OneClickButton btnSettings;

    public NotEnoughDiskSpaceDialog(global::Android.Content.Context context) : base(context)
    {
        // The user cannot dismiss it with Back or an outside tap, so it stays up until code closes
        // it.
        SetCancelable(false);
        SetContentViewLightMode(Resource.Layout.dlg_device_management_not_enough_disk_space);

        var txtMessage = FindViewById<TextView>(Resource.Id.notEnoughDiskSpace_txtMessage);
        // Makes the message scroll when its text exceeds the view's height.
        txtMessage.MovementMethod = new ScrollingMovementMethod();

        btnSettings = FindViewById<OneClickButton>(Resource.Id.notEnoughDiskSpace_btnStorageSettings);
        btnSettings.SetOnClickListener(this);
    }

    void global::Android.Views.View.IOnClickListener.OnClick(global::Android.Views.View v)
    {
        // Checks that the click arrives on the UI thread before raising the event.
        CaltaviaApp.CheckUIThread();
        if (v == btnSettings)
            StorageSettingsRequested?.Invoke(this, EventArgs.Empty);            
    }
}

/*
 * Shared base for the meter-finder screens. It reads and replaces the finder machine stored on the
 * application object, so every finder screen works on the same session. While the activity is
 * resumed it listens for local finder-state broadcasts. On each broadcast, and on every resume, it
 * logs the current UX state and passes it to the overridable OnFinderStateChanged(int); subclasses
 * handle their own states and fall back to this base, which returns to HotColdFindMeterActivity
 * when there is no state. It also keeps one interruption popup at a time and hands the popup's
 * confirmation to the subclass through OnInterruptionConfirmed.
 */
using System;

using Android.App;
using Android.Content;

using Wearable.Common;

using Utils.Common;

using static Caltavia.Android.CaltaviaAppActivity<Wearable.Android.WearableApp>;

namespace Wearable.Android {
  public abstract class HotColdFindMeterBaseActivity : WearableAppActivity {
    /// <summary>
    /// Backed by the application, not the activity. Setting it to null ends the session for every
    /// finder screen, and a null machine is later read as STATE_NONE.
    /// </summary>
    protected HcmfMachine MeterFinderMachine {
      get => (Application as WearableApp).MeterFinderMachine;
      set => (Application as WearableApp).MeterFinderMachine = value;
    }

    protected override void OnCreate(global::Android.OS.Bundle? savedInstanceState) {
      base.OnCreate(savedInstanceState);

      // The broadcast manager and receiver are created once per activity instance. The receiver is
      // then registered on each resume and unregistered on each pause.
      this.bcMgr = AndroidX.LocalBroadcastManager.Content.LocalBroadcastManager.GetInstance(this);
      this.meterFinderReceiver = new MeterFinderReceiver(this);
    }

    protected override void OnResume() {
      base.OnResume();

      // Register first, then read the state directly. A change broadcast after registration is
      // still caught, and the direct call catches up on any change that happened while the screen
      // was paused.
      this.bcMgr.RegisterReceiver(meterFinderReceiver, finderIntentFilter);
      OnFinderStateChanged();
    }

    protected override void OnPause() {
      base.OnPause();

      this.bcMgr.UnregisterReceiver(meterFinderReceiver);
    }

    protected override void OnDestroy() {
      base.OnDestroy();

      // A zero Handle means the dialog's native peer is already gone, so Dismiss is only called on
      // a live popup.
      if (this.interruptedPopup != null && this.interruptedPopup.Handle != IntPtr.Zero) {
        this.interruptedPopup.Dismiss();
      }
    }

    private void OnFinderStateChanged() {
      CheckUIThread();
      // With no machine the state falls back to STATE_NONE, which the base handler turns into a
      // return to the finder start screen.
      int curUxState = this.MeterFinderMachine?.UxState ?? HcmfUxMachine.STATE_NONE;
      this.TraceLogDB.AddUITrace(UIScreenId, Caltavia.Common.CaltaviaAppTrace.ScreenEvent.Click,
                                 $"mf_state: {curUxState}");

      OnFinderStateChanged(curUxState);
    }

    /// <summary>
    /// The state value carries more than an id (subclasses extract signal strength and interruption
    /// data from it), so only the id part is switched on. Here only STATE_NONE is acted on; every
    /// other id is ignored unless a subclass handles it.
    /// </summary>
    protected virtual void OnFinderStateChanged(int state) {
      CheckUIThread();
      switch (HcmfUxMachine.GetUxStateId(state)) {
      case HcmfUxMachine.STATE_NONE:
      {
        // SingleTop with ClearTop brings an existing HotColdFindMeterActivity to the front and
        // closes the screens stacked above it, instead of adding another copy.
        StartActivity(new Intent(this, typeof(HotColdFindMeterActivity))
                     .AddFlags(ActivityFlags.SingleTop)
                     .AddFlags(ActivityFlags.ClearTop));
        break;
      }
      }
    }

    public override void StartActivity(Intent intent) {
      base.StartActivity(intent);
      // Once this screen starts another activity it stops reacting to finder broadcasts, even
      // before OnPause runs.
      bcMgr.UnregisterReceiver(meterFinderReceiver);
    }

    public override void Finish() {
      base.Finish();
      // Same as in StartActivity: a finishing screen no longer receives finder broadcasts.
      bcMgr.UnregisterReceiver(meterFinderReceiver);
    }

    protected void ShowInterruptedPopup(HcmfInterruptionReason reason) {
      CheckUIThread();
      // Only BluetoothDisabled produces a popup; any other reason shows nothing.
      switch (reason) {
      case HcmfInterruptionReason.BluetoothDisabled:
      {
        // Replaces any popup still on screen so at most one interruption popup is shown.
        if (this.interruptedPopup != null && this.interruptedPopup.Handle != IntPtr.Zero) {
          this.interruptedPopup.Dismiss();
        }
        this.interruptedPopup = NewAlertDialogBuilder()
                                .SetCancelable(false)
                                .SetTitle(Resource.String.hcmf_interruption_popup_title)
                                .SetMessage(Resource.String.hcmf_interruption_popup_msg_ble_disabled)
                                .SetPositiveButton(Resource.String.got_it,
                                                (s, _) => {
                                                  // The sender check ignores a click from a popup that
                                                  // has since been replaced.
                                                  if (s == this.interruptedPopup)
                                                    OnInterruptionConfirmed();
                                                }
                                ).Create();
        // With the dialog non-cancelable and outside touches ignored, the button is the only way
        // to close it, so OnInterruptionConfirmed always runs when the user leaves it.
        interruptedPopup.SetCanceledOnTouchOutside(false);
        ShowPopup(interruptedPopup, Caltavia.Android.PopupManager<WearableApp>.Priority.Low);
        break;
      }
      }
    }

    /// <summary>
    /// Emptied and sealed so that no finder screen reacts to this hook.
    /// </summary>
    protected sealed override void SwitchToMeterFinderOnExternalNavigation() { }

    protected abstract void OnInterruptionConfirmed();

    private readonly global::Android.Content.IntentFilter finderIntentFilter =
      new global::Android.Content.IntentFilter(Actions.HotColdFinderStateChanged);

    private MeterFinderReceiver meterFinderReceiver;

    private AndroidX.LocalBroadcastManager.Content.LocalBroadcastManager bcMgr;
    private AlertDialog? interruptedPopup;

    /// <summary>
    /// Holds the activity through a weak reference so a registered receiver does not keep a
    /// destroyed activity alive; if the target is gone the broadcast is dropped.
    /// </summary>
    private sealed class MeterFinderReceiver : BroadcastReceiver {
      private readonly WeakReference<HotColdFindMeterBaseActivity> wActivity;

      public MeterFinderReceiver(HotColdFindMeterBaseActivity act) {
        this.wActivity = new WeakReference<HotColdFindMeterBaseActivity>(act);
      }

      public override void OnReceive(Context context, Intent intent) {
        if (string.Equals(intent.Action, Actions.HotColdFinderStateChanged) &&
            this.wActivity.TryGetTarget(out var act)) {
          act.OnFinderStateChanged();
        }
      }
    }
  }
}

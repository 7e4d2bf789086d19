/*
 * Shows the connecting screen: the profile name and avatar, three circles that fade in one after
 * another in a repeating loop, and a cancel button. The loop is an async task started on resume.
 * Each circle waits, on a pool thread, for auto-reset events that the animation's start and end
 * callbacks set. A cancellation token, cancelled on pause, ends the loop. Finder states move on to
 * the connected, unable-to-connect or timed-out screen. An interruption shows the popup and then
 * handles the earlier state. Cancel and back notify the machine, finish the screen and clear the
 * shared machine.
 */
using Android.App;
using Android.Widget;
using Android.Views.Animations;
using Android.Content.PM;
using Newtonsoft.Json;

using Wearable.Common;
using Log = Utils.Common.Log;

using static Caltavia.Android.CaltaviaAppActivity<Wearable.Android.WearableApp>;
using static Wearable.Common.WearableAppTrace;
using System.Threading.Tasks;

namespace Wearable.Android {
  [Activity(
    ScreenOrientation = ScreenOrientation.Portrait,
    Label = "@string/popup_menu_find_meter",
    Theme = "@style/Theme.WearableApp")]
  public sealed class HotColdFindMeterConnectingActivity : HotColdFindMeterBaseActivity {
    protected override Screen ScreenId => Screen.FindMeterConnecting;

    /// <summary>
    /// Pause after each circle's fade-in ends and before the next circle starts.
    /// </summary>
    private static readonly System.TimeSpan PulseAnimationCircleDelay =
      System.TimeSpan.FromMilliseconds(500);

    /// <summary>
    /// An auto-reset event releases one waiter per Set and then resets, so each circle waits for
    /// its own start signal. A Set with no one waiting stays signalled until the next wait.
    /// </summary>
    private readonly System.Threading.EventWaitHandle evFadeInAnimationStart =
      new System.Threading.AutoResetEvent(false);

    private readonly System.Threading.EventWaitHandle evFadeInAnimationEnd =
      new System.Threading.AutoResetEvent(false);

    /// <summary>
    /// Replaced each time the loop starts; cancelling it stops the current loop.
    /// </summary>
    private System.Threading.CancellationTokenSource pulseAnimationCts;
    private Animation circleFadeInAnimation;

    private global::Android.Views.View pulseCircle1;
    private global::Android.Views.View pulseCircle2;
    private global::Android.Views.View pulseCircle3;

    private OneClickButton cancelButton;

    protected override void OnCreate(global::Android.OS.Bundle? savedInstanceState) {
      base.OnCreate(savedInstanceState);
      SetContentView(Resource.Layout.activity_hcmf_connecting);

      var tvSubtitle = FindViewById<TextView>(Resource.Id.hcmf_subtitle);
      tvSubtitle.Text = GetString(Resource.String.hcmf_connecting, MeterFinderMachine?.Profile?.UsedName);

      var avatar = FindViewById<ImageView>(Resource.Id.hcmf_profile_avatar);
      avatar.SetViewClipToOutline();
      avatar.SetAvatar(MeterFinderMachine?.Profile?.ProfileIcon);

      pulseCircle1 = this.FindViewById(Resource.Id.hot_cold_pulse_circle_1);
      pulseCircle2 = this.FindViewById(Resource.Id.hot_cold_pulse_circle_2);
      pulseCircle3 = this.FindViewById(Resource.Id.hot_cold_pulse_circle_3);

      circleFadeInAnimation = AnimationUtils.LoadAnimation(this, Resource.Animation.hot_cold_pulse_circle_fade_in);
      cancelButton = FindViewById<OneClickButton>(Resource.Id.hcmf_cancel_btn);

      ExternalNavigationEnabled = false;
    }

    protected override void OnDestroy() {
      base.OnDestroy();

      pulseAnimationCts?.Dispose();
      this.evFadeInAnimationStart.Dispose();
      this.evFadeInAnimationEnd.Dispose();
    }

    protected override void OnResume() {
      base.OnResume();

      // The callbacks are attached before the loop starts so the first circle's start and end
      // signals are not missed.
      circleFadeInAnimation.AnimationStart += OnCircleFadeInStarted;
      circleFadeInAnimation.AnimationEnd += OnCircleFadeInEnded;
      cancelButton.Click += OnCancelButtonClicked;

      // The task is not awaited; the loop catches its own cancellation, which is how it normally
      // ends.
      _ = PulseAnimationLoop();
    }

    protected override void OnPause() {
      base.OnPause();

      circleFadeInAnimation.AnimationStart -= OnCircleFadeInStarted;
      circleFadeInAnimation.AnimationEnd -= OnCircleFadeInEnded;
      cancelButton.Click -= OnCancelButtonClicked;

      StopPulseAnimation();
    }

    private void StopPulseAnimation() {
      CheckUIThread();
      // Cancelling also signals the token's wait handle. This releases any pending WaitAny on a
      // pool thread, and the loop then exits at its next cancellation check.
      pulseAnimationCts?.Cancel();
      pulseCircle1.ClearAnimation();
      pulseCircle2.ClearAnimation();
      pulseCircle3.ClearAnimation();
    }

    private async Task PulseAnimationLoop() {
      CheckUIThread();
      // Stops any loop still running before a new token source replaces the old one, so two loops
      // never drive the same circles.
      StopPulseAnimation();
      pulseAnimationCts?.Dispose();
      pulseAnimationCts = new System.Threading.CancellationTokenSource();

      var ct = pulseAnimationCts.Token;

      // Starts a circle's fade-in and waits for its start and end events on pool threads. The UI
      // thread stays free to run the animation callbacks that set those events; waiting on it
      // directly would block them. Each wait also returns early on cancellation.
      async Task StartCircleFadeInAnimation(global::Android.Views.View circle) {
        circle.StartAnimation(circleFadeInAnimation);
        await System.Threading.Tasks.Task.Factory.StartNew(() => System.Threading.WaitHandle
              .WaitAny(new[] { this.evFadeInAnimationStart, ct.WaitHandle }));
        // WaitAny returns either for the event or for cancellation; this tells the two apart.
        ct.ThrowIfCancellationRequested();

        // Circles are hidden at the top of each round and shown once their own fade-in has begun.
        circle.Visibility = global::Android.Views.ViewStates.Visible;
        await System.Threading.Tasks.Task.Factory.StartNew(
          () => System.Threading.WaitHandle
                  .WaitAny(new[] { this.evFadeInAnimationEnd, ct.WaitHandle })
        );

        ct.ThrowIfCancellationRequested();
        // Task.Delay with the token throws a cancellation exception if cancelled during the pause;
        // the catch below swallows it.
        await System.Threading.Tasks.Task.Delay(PulseAnimationCircleDelay, ct);
      }

      try {
        // Each round hides all three circles, then fades in circles 1, 2 and 3 in turn. Each
        // circle takes its animation time plus 500 ms.
        while (!ct.IsCancellationRequested) {
          this.pulseCircle1.Visibility = global::Android.Views.ViewStates.Invisible;
          this.pulseCircle2.Visibility = global::Android.Views.ViewStates.Invisible;
          this.pulseCircle3.Visibility = global::Android.Views.ViewStates.Invisible;

          await StartCircleFadeInAnimation(this.pulseCircle1);
          await StartCircleFadeInAnimation(this.pulseCircle2);
          await StartCircleFadeInAnimation(this.pulseCircle3);
        }
      }
      catch (System.OperationCanceledException) {}
    }

    private void OnCircleFadeInStarted(object _1, Animation.AnimationStartEventArgs _2) {
      this.evFadeInAnimationStart.Set();
    }

    private void OnCircleFadeInEnded(object _1, Animation.AnimationEndEventArgs _2) {
      this.evFadeInAnimationEnd.Set();
    }

    private void OnCancelButtonClicked(object _1, System.EventArgs _2) {
      CancelConnection();
    }


    public override void OnBackPressed() {
      CancelConnection();
    }

    private void CancelConnection() {
      CheckUIThread();
      Log.Info("HCMF: cancel connecting");
      TraceLogDB.AddUITrace(UIScreenId, Caltavia.Common.CaltaviaAppTrace.ScreenEvent.Click,
                            $"mf cancel: {MeterFinderMachine?.Profile?.PanelistId}");
      Finish();
      // Finish runs first and unregisters the receiver. The machine is then told of the cancel and
      // cleared for all finder screens.
      MeterFinderMachine?.OnFinderCancelled();
      MeterFinderMachine = null;
    }

    protected override void OnFinderStateChanged(int state) {
      switch (HcmfUxMachine.GetUxStateId(state)) {
      // Already showing the connecting state; nothing to do.
      case HcmfUxMachine.STATE_CONNECTING: break;
      case HcmfUxMachine.STATE_CONNECTED:
      case HcmfUxMachine.STATE_CONNECTION_LOST:
        // Both states go to the connected screen, which draws both the in-range and the lost
        // cases.
        var intent = new global::Android.Content.Intent(this, typeof(HotColdFindMeterConnectedActivity))
                    .AddFlags(global::Android.Content.ActivityFlags.NoAnimation);
        StartActivityAndFinish(intent);
        OverridePendingTransition(0, 0);
        break;
      case HcmfUxMachine.STATE_UNABLE_TO_CONNECT:
        var popupIntent = new global::Android.Content.Intent(this, typeof(HotColdFindMeterUnableConnectActivity))
                          .AddFlags(global::Android.Content.ActivityFlags.NoAnimation);
        StartActivityAndFinish(popupIntent);
        OverridePendingTransition(0, 0);
        break;
      case HcmfUxMachine.STATE_CONNECTION_TIMEOUT:
        var timeoutIntent = new global::Android.Content.Intent(this, typeof(HotColdFindMeterConnectionTimedOutActivity))
                            .AddFlags(global::Android.Content.ActivityFlags.NoAnimation);
        StartActivityAndFinish(timeoutIntent);
        OverridePendingTransition(0, 0);
        break;
      case HcmfUxMachine.STATE_INTERRUPTED:
        var reason = HcmfUxMachine.GetUxInterruptionReason(state);
        Log.Info("HCMF: connecting was interrupted, reason: {0}", reason);
        TraceLogDB.AddUITrace(UIScreenId, Caltavia.Common.CaltaviaAppTrace.ScreenEvent.Click,
                              $"mf interrupt: {MeterFinderMachine?.Profile?.PanelistId}, reason: {reason}");
        ShowInterruptedPopup(reason);

        var prevState = HcmfUxMachine.GetUxInterruptionPrevState(state);
        // After the popup is shown, the state from before the interruption is handled as if it had
        // just arrived.
        OnFinderStateChanged(prevState);
        break;
      // Other states fall to the base, which only acts on STATE_NONE.
      default: base.OnFinderStateChanged(state); break;
      }
    }

    protected override void OnInterruptionConfirmed() {
      // Closes the screen and clears the machine without notifying it, unlike CancelConnection.
      CheckUIThread();
      Finish();
      MeterFinderMachine = null;
    }
  }
}

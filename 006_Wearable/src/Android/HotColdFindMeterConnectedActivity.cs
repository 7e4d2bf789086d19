/*
 * Shows the search screen while connected to the meter: the profile avatar and name, a pulsing
 * view, three signal circles filled from the strength value carried in the connected state, and a
 * button that plays or stops a beep sound. Finder states switch the subtitle and explanation
 * between in range and out of range, move on to the timed-out screen on timeout, and on
 * interruption show the popup and then redraw the state from before the interruption. The found
 * button, the back key and confirming the popup all finish the screen and clear the shared
 * machine; found and back notify the machine first.
 */
using System;

using Android.App;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Android.Content;
using Android.Media;
using Android.Content.PM;
using Android.Content.Res;

using Wearable.Common;
using Log = Utils.Common.Log;

using static Caltavia.Android.CaltaviaAppActivity<Wearable.Android.WearableApp>;
using static Wearable.Common.WearableAppTrace;

namespace Wearable.Android {
  [Activity(
    ScreenOrientation = ScreenOrientation.Portrait,
    Label = "@string/popup_menu_find_meter",
    Theme = "@style/Theme.WearableApp")]
  public sealed class HotColdFindMeterConnectedActivity : HotColdFindMeterBaseActivity {
    protected override Screen ScreenId => Screen.FindMeterConnected;

    private View pulseView;
    private OneClickButton foundButton;
    private TextView hearBeepView;
    private View[] rssiCircles;
    private TextView subtitle;
    private TextView explanationView;

    private Animation pulseAnimation;
    private MediaPlayer beepPlayer;
    private ColorStateList subtitleColorInRange;
    private ColorStateList subtitleColorLost;
    private string profileName;

    protected override void OnCreate(global::Android.OS.Bundle? savedInstanceState) {
      base.OnCreate(savedInstanceState);
      SetContentView(Resource.Layout.activity_hcmf_connected);

      // Cached for the subtitle format string. It becomes empty when there is no machine or
      // profile.
      profileName = MeterFinderMachine?.Profile?.UsedName ?? string.Empty;
      var avatar = FindViewById<ImageView>(Resource.Id.hcmf_profile_avatar);
      avatar.SetViewClipToOutline();
      avatar.SetAvatar(MeterFinderMachine?.Profile?.ProfileIcon);

      subtitle = FindViewById<TextView>(Resource.Id.hcmf_subtitle);
      explanationView = FindViewById<TextView>(Resource.Id.hcmf_connected_explanation);
      pulseView = FindViewById(Resource.Id.hcmf_pulse_view);
      rssiCircles = new[] {
        FindViewById(Resource.Id.hot_cold_pulse_circle_1),
        FindViewById(Resource.Id.hot_cold_pulse_circle_2),
        FindViewById(Resource.Id.hot_cold_pulse_circle_3),
      };
      hearBeepView = FindViewById<TextView>(Resource.Id.hcmf_hear_beep);
      foundButton = FindViewById<OneClickButton>(Resource.Id.hcmf_found_btn);

      pulseAnimation = AnimationUtils.LoadAnimation(this, Resource.Animation.hot_cold_pulse_circle_fade_in);
      beepPlayer = MediaPlayer.Create(this, Resource.Raw.hcmf_beep);
      beepPlayer.Completion += OnBeepPlaybackComplete;
      // A single empty state set matches every view state, so the colour applies in all states.
      subtitleColorInRange = new ColorStateList(new[] { new int[0] }, new[] { AndroidX.Core.Content.ContextCompat.GetColor(this, Resource.Color.colorAccent) });
      subtitleColorLost = new ColorStateList(new[] { new int[0] }, new[] { AndroidX.Core.Content.ContextCompat.GetColor(this, Resource.Color.secondaryTextColor) });

      // Navigation from outside is turned off while the meter is being searched for, as while connecting.
      ExternalNavigationEnabled = false;
    }

    /// <summary>
    /// The handler is removed before the player is stopped and released, so no completion callback
    /// reaches a destroyed screen.
    /// </summary>
    protected override void OnDestroy() {
      base.OnDestroy();
      beepPlayer.Completion -= OnBeepPlaybackComplete;
      if (beepPlayer.IsPlaying)
        beepPlayer.Stop();
      beepPlayer.Release();
    }

    protected override void OnResume() {
      base.OnResume();
      // Click handlers are attached only while resumed and removed in OnPause, so clicks are not
      // handled while paused.
      StartPulseAnimation();
      foundButton.Click += OnFoundButtonClicked;
      hearBeepView.Click += OnHearBeepClicked;
    }

    protected override void OnPause() {
      base.OnPause();
      foundButton.Click -= OnFoundButtonClicked;
      hearBeepView.Click -= OnHearBeepClicked;
      StopPulseAnimation();
    }

    private void StartPulseAnimation() {
      CheckUIThread();
      // Clearing first makes repeated resumes restart the pulse cleanly instead of stacking
      // animations.
      StopPulseAnimation();
      pulseView.StartAnimation(pulseAnimation);
    }

    private void StopPulseAnimation() {
      CheckUIThread();
      pulseView.ClearAnimation();
    }

    private void OnFoundButtonClicked(object _1, System.EventArgs _2) {
      CheckUIThread();
      Log.Info("HCMF: stop searching, meter found");
      TraceLogDB.AddUITrace(UIScreenId, Caltavia.Common.CaltaviaAppTrace.ScreenEvent.Click,
                            $"mf found: {MeterFinderMachine?.Profile?.PanelistId}");
      // Finish runs before the machine is notified. Finish unregisters the receiver, so any finder
      // broadcast that follows is not routed back to this closing screen.
      Finish();
      MeterFinderMachine?.OnMeterFound();
      // Clearing the shared machine ends the session for all finder screens.
      MeterFinderMachine = null;
    }

    public override void OnBackPressed() {
      CancelSearch();
    }

    private void CancelSearch() {
      CheckUIThread();
      Log.Info("HCMF: stop searching");
      TraceLogDB.AddUITrace(UIScreenId, Caltavia.Common.CaltaviaAppTrace.ScreenEvent.Click,
                            $"mf cancel: {MeterFinderMachine?.Profile?.PanelistId}");
      Finish();
      MeterFinderMachine?.OnFinderCancelled();
      MeterFinderMachine = null;
    }

    private void OnHearBeepClicked(object _1, System.EventArgs _2) {
      CheckUIThread();

      // A stopped MediaPlayer must be prepared again before Start can be called, so Stop is
      // followed by Prepare so the next tap can play.
      if (beepPlayer.IsPlaying) {
        beepPlayer.Stop();
        beepPlayer.Prepare();
        hearBeepView.SetText(Resource.String.hcmf_connected_text_hear_device_beep);
      }
      else {
        beepPlayer.Start();
        hearBeepView.SetText(Resource.String.hcmf_connected_text_pause_device_beep);
      }
    }

    private void OnBeepPlaybackComplete(object _1, System.EventArgs _2) {
      CheckUIThread();
      // Playback can complete after the screen started closing, and then the label is left alone.
      if (!this.IsFinishing && !this.IsDestroyed)
        hearBeepView.SetText(Resource.String.hcmf_connected_text_hear_device_beep);
    }

    /// <summary>
    /// Marks the first strength circles dark and the rest light. For example, strength 2 makes
    /// circles 1 and 2 dark and circle 3 light, and 0 makes all three light. Strength must stay
    /// between 0 and the three circles.
    /// </summary>
    private void SetRssi(int strength) {
      CheckUIThread();
      int i = 0;
      for (; i < strength; i++) {
        rssiCircles[i].SetBackgroundResource(Resource.Drawable.hot_cold_pulse_circle_dark);
      }
      for (; i < rssiCircles.Length; i++) {
        rssiCircles[i].SetBackgroundResource(Resource.Drawable.hot_cold_pulse_circle_light);
      }
    }

    protected override void OnFinderStateChanged(int state) {
      switch (HcmfUxMachine.GetUxStateId(state)) {
      case HcmfUxMachine.STATE_CONNECTED:
        // For the connected state, the extra data in the state value is the signal strength passed
        // to SetRssi.
        SetRssi(HcmfUxMachine.GetUxStateData(state));

        subtitle.Text = GetString(Resource.String.hcmf_connected_subtitle_in_range, profileName);
        subtitle.SetTextColor(subtitleColorInRange);

        explanationView.SetText(Resource.String.hcmf_connected_message_in_range);
        break;
      case HcmfUxMachine.STATE_CONNECTION_LOST:
        SetRssi(0);
        subtitle.SetText(Resource.String.hcmf_connected_subtitle_out_range);
        subtitle.SetTextColor(subtitleColorLost);

        explanationView.SetText(Resource.String.hcmf_connected_message_out_range);
        break;
      case HcmfUxMachine.STATE_CONNECTION_TIMEOUT:
        // NoAnimation together with OverridePendingTransition(0, 0) swaps screens without any
        // transition.
        var intent = new Intent(this, typeof(HotColdFindMeterConnectionTimedOutActivity))
                    .AddFlags(ActivityFlags.NoAnimation);
        StartActivityAndFinish(intent);
        OverridePendingTransition(0, 0);
        break;
      case HcmfUxMachine.STATE_INTERRUPTED:
        // The popup is shown first. The previous state packed into the interrupted state is then
        // handled recursively, so the screen under the popup shows what was displayed before the
        // interruption.
        var reason = HcmfUxMachine.GetUxInterruptionReason(state);
        Log.Info("HCMF: searching was interrupted, reason: {0}", reason);
        TraceLogDB.AddUITrace(UIScreenId, Caltavia.Common.CaltaviaAppTrace.ScreenEvent.Click,
                              $"mf interrupt: {MeterFinderMachine?.Profile?.PanelistId}, reason: {reason}");
        ShowInterruptedPopup(reason);

        var prevState = HcmfUxMachine.GetUxInterruptionPrevState(state);
        OnFinderStateChanged(prevState);
        break;
      // Any other state goes to the base, which only reacts to STATE_NONE.
      default: base.OnFinderStateChanged(state); break;
      }
    }

    /// <summary>
    /// Unlike cancel or found, confirming the interruption does not notify the machine; it only
    /// closes the screen and clears the shared machine.
    /// </summary>
    protected override void OnInterruptionConfirmed() {
      CheckUIThread();
      Finish();
      MeterFinderMachine = null;
    }
  }
}

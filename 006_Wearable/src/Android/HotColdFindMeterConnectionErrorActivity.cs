/*
 * Abstract base for the two connection-error screens that share one layout: the avatar, a
 * connection-result text with a drop shadow, a try-again button and a contact button. Try again
 * first checks Bluetooth and shows the interruption popup if it is off. Otherwise, if a profile is
 * known, it clears the shared machine and restarts HotColdFindMeterActivity with the profile
 * serialized to JSON; with no profile it finishes. Finish always clears the shared machine. The
 * two sealed subclasses set their own subtitle and explanation, hide or show the contact button,
 * and ignore their own state while passing other states to the base.
 */
using System;

using Android.App;
using Android.Widget;
using Android.Graphics;
using Android.Content;
using Android.Content.PM;

using AndroidX.Core.Content;
using Newtonsoft.Json;

using Wearable.Common;
using Log = Utils.Common.Log;

using static Caltavia.Android.CaltaviaAppActivity<Wearable.Android.WearableApp>;
using static Wearable.Common.WearableAppTrace;

namespace Wearable.Android {
  public abstract class HotColdFindMeterConnectionErrorActivity : HotColdFindMeterBaseActivity {
    /// <summary>
    /// Exposed to subclasses so each error screen can set its own texts and contact-button
    /// visibility after base OnCreate.
    /// </summary>
    protected OneClickButton ContactUsButton { get; private set; }
    protected TextView Subtitle { get; private set; }
    protected TextView ExplanationView { get; private set; }

    private OneClickButton tryAgainButton;

    protected override void OnCreate(global::Android.OS.Bundle? savedInstanceState) {
      base.OnCreate(savedInstanceState);
      SetContentView(Resource.Layout.activity_hcmf_connection_error);

      tryAgainButton = FindViewById<OneClickButton>(Resource.Id.hcmf_conn_err_try_again_btn);
      ContactUsButton = FindViewById<OneClickButton>(Resource.Id.hcmf_conn_err_contact_btn);
      Subtitle = FindViewById<TextView>(Resource.Id.hcmf_conn_err_subtitle);
      ExplanationView = FindViewById<TextView>(Resource.Id.hcmf_conn_err_explanation);

      var avatarView = FindViewById<ImageView>(Resource.Id.hcmf_profile_avatar);
      avatarView.SetViewClipToOutline();
      avatarView.SetAvatar(MeterFinderMachine?.Profile?.ProfileIcon);

      var connResult = FindViewById<TextView>(Resource.Id.hcmf_conn_err_text_conn_result);
      // Shadow radius and horizontal offset come from dimension resources; the vertical offset is
      // zero.
      float shadowRadius = this.Resources.GetDimension(Resource.Dimension.textview_connection_error_shadow_radius);
      float dX = this.Resources.GetDimension(Resource.Dimension.textview_connection_error_shadow_dX);
      connResult.SetShadowLayer(shadowRadius, dX, 0,
                                new global::Android.Graphics.Color(ContextCompat.GetColor(this, Resource.Color.hcmf_conn_err_text_shadow)));
    }

    protected override void OnResume() {
      base.OnResume();
      tryAgainButton.Click += OnTryAgainClicked;
      ContactUsButton.Click += OnContactUsClicked;
    }

    protected override void OnPause() {
      base.OnPause();
      tryAgainButton.Click -= OnTryAgainClicked;
      ContactUsButton.Click -= OnContactUsClicked;
    }

    private void OnTryAgainClicked(object _1, System.EventArgs _2) {
      CheckUIThread();

      // The profile is read before anything clears the machine, because it is needed for the
      // restart intent.
      var profile = MeterFinderMachine?.Profile;

      if (!this.BLEDevice.IsEnabled) {
        // The popup's confirmation finishes this screen, through OnInterruptionConfirmed.
        ShowInterruptedPopup(HcmfInterruptionReason.BluetoothDisabled);
      }
      else if (profile != null) {
        // The shared machine is cleared before the restart. The profile copied above carries what
        // the restarted finder needs.
        MeterFinderMachine = null;
        // The profile is converted to a panelist profile and sent as JSON in the "ExtraProfile"
        // extra, alongside the restart action.
        var exProfile = JsonConvert.SerializeObject(profile.ToPanelistProfile());
        var intent = new Intent(this, typeof(HotColdFindMeterActivity))
                    .AddFlags(ActivityFlags.NoAnimation)
                    .AddFlags(ActivityFlags.SingleTop)
                    .AddFlags(ActivityFlags.ClearTop)
                    .SetAction(Actions.HotColdFinderRestart)
                    .PutExtra("ExtraProfile", exProfile);
        // The base StartActivity also unregisters the finder receiver, so this screen stops
        // reacting to finder broadcasts.
        StartActivity(intent);
        OverridePendingTransition(0, 0);
      }
      else {
        Finish();
      }
    }

    /// <summary>
    /// Every way out of an error screen clears the shared machine: back, no profile, or a confirmed
    /// popup.
    /// </summary>
    public override void Finish() {
      base.Finish();
      MeterFinderMachine = null;
    }

    protected sealed override void OnInterruptionConfirmed() => this.Finish();
  }

  [Activity(
    ScreenOrientation = ScreenOrientation.Portrait,
    Label = "@string/popup_menu_find_meter",
    Theme = "@style/Theme.WearableApp")]
  public sealed class HotColdFindMeterConnectionTimedOutActivity : HotColdFindMeterConnectionErrorActivity {
    protected override Screen ScreenId => Screen.FindMeterConnectionTimedOut;

    protected override void OnCreate(global::Android.OS.Bundle? savedInstanceState) {
      base.OnCreate(savedInstanceState);

      this.Subtitle.SetText(Resource.String.hcmf_conn_err_sub_discovering);
      this.ExplanationView.SetText(Resource.String.hcmf_conn_err_explain_discovering);
      // A timeout hides the contact button.
      this.ContactUsButton.Visibility = global::Android.Views.ViewStates.Gone;
    }

    protected override void OnFinderStateChanged(int state) {
      switch (HcmfUxMachine.GetUxStateId(state)) {
      // The timeout state is what this screen already shows, so it is ignored. Other states go to
      // the base, which only acts on STATE_NONE.
      case HcmfUxMachine.STATE_CONNECTION_TIMEOUT: break;
      default: base.OnFinderStateChanged(state); break;
      }
    }
  }

  [Activity(
    ScreenOrientation = ScreenOrientation.Portrait,
    Label = "@string/popup_menu_find_meter",
    Theme = "@style/Theme.WearableApp")]
  public sealed class HotColdFindMeterUnableConnectActivity : HotColdFindMeterConnectionErrorActivity {
    protected override Screen ScreenId => Screen.FindMeterUnableConnect;

    protected override void OnCreate(global::Android.OS.Bundle? savedInstanceState) {
      base.OnCreate(savedInstanceState);

      this.Subtitle.SetText(this.GetString(Resource.String.hcmf_conn_err_sub_unable_connect,
                                           MeterFinderMachine?.Profile?.UsedName ?? string.Empty));
      this.ExplanationView.SetText(Resource.String.hcmf_conn_err_explain_unable_connect);
      // Unable-to-connect shows the contact button, which is hidden for a timeout.
      this.ContactUsButton.Visibility = global::Android.Views.ViewStates.Visible;
    }

    protected override void OnFinderStateChanged(int state) {
      switch (HcmfUxMachine.GetUxStateId(state)) {
      // Ignores the state this screen already represents; others fall back to the base.
      case HcmfUxMachine.STATE_UNABLE_TO_CONNECT: break;
      default: base.OnFinderStateChanged(state); break;
      }
    }
  }
}

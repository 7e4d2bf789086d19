/*
 * Lets the signed-in user grant or revoke permission to view one household panelist's profile,
 * with the intent action choosing the flow. The add action shows an inline form, the remove action
 * shows a non-cancelable dialog, and the auto-add action sends the permission request straight
 * away without any layout. In the add flow, panelists under 13 confirm without a password. Older
 * panelists must pass the base class's Authenticate first, and its OnSignInSuccessful callback
 * then sends the permission request. Both requests run through RefreshTokenAndExecute, and on
 * success they update AuthorizedPanelists and return Result.Ok. authFailedPopupId survives
 * recreation and records which error popup should reshow the unlink dialog.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Newtonsoft.Json;
using Caltavia.Android;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Wearable.Common;

namespace Wearable.Android {
  [Activity(Label = "@string/add_profile_option", Theme = "@style/Theme.WearableApp.FragmentPagerActivity", WindowSoftInputMode = SoftInput.AdjustResize)]
  public sealed class AuthorizationGrantActivity: PanelistAuthOnboardingActivity, View.IOnClickListener {
    private View containerView;
    private View contentView;
    private AlertDialog unlinkProfilePopup;
    private EditText passwordEdit;
    private ToggleButton passwordShowIcon;
    private View passwordEntryArea;
    private Button confirmAddRemoveButton;
    private TextView errorMsg;
    private ScrollView scrollView;
    private HouseholdPanelistProfile profile;
    /// <summary>
    /// Id of the error popup shown after a failed request, or Guid.Empty when none is pending; it
    /// is written to the saved state and read back in OnCreate.
    /// </summary>
    private Guid authFailedPopupId;
    /// <summary>
    /// The bundle key is built from this type's full name so that it stays distinct from the keys
    /// saved by the base classes.
    /// </summary>
    private static readonly string StateAuthFailedPopupId = $"{typeof(AuthorizationGrantActivity).FullName}.{nameof(StateAuthFailedPopupId)}";

    protected override WearableAppTrace.Screen ScreenId => WearableAppTrace.Screen.AuthGrant;

    protected override void OnCreate(Bundle savedInstanceState) {
      base.OnCreate(savedInstanceState);
      // Starts as Canceled so that every exit except a successful permission call, which sets Ok,
      // reports cancellation to the caller.
      SetResult(Result.Canceled);
      profile = JsonConvert.DeserializeObject<HouseholdPanelistProfile>(Intent.GetStringExtra("ExtraProfile"));
      // A fresh start has no bundle, so the id is Empty; after recreation the 16 bytes saved in
      // OnSaveInstanceState rebuild it.
      authFailedPopupId = savedInstanceState == null ? Guid.Empty : new Guid(savedInstanceState.GetByteArray(StateAuthFailedPopupId));

      if (string.Equals(Actions.AuthGrantAdd, Intent.Action)) {
        SetContentView(Resource.Layout.authorization_grant);
        containerView = FindViewById(Resource.Id.authorization_grant_container);
        contentView = FindViewById(Resource.Id.scrollable_content);
        confirmAddRemoveButton = FindViewById<Button>(Resource.Id.confirmAddRemove);
        confirmAddRemoveButton.SetOnClickListener(this);
        errorMsg = FindViewById<TextView>(Resource.Id.error_message);
        scrollView = FindViewById<ScrollView>(Resource.Id.scroll_view_authentication);
      } else if (string.Equals(Actions.AuthGrantRemove, Intent.Action)) {
        // The dialog content is inflated without a parent and uses the same view ids as the add
        // layout, so the shared setup below works for both flows.
        contentView = Inflater.Inflate(Resource.Layout.authorization_grant_remove_dialog, root: null, attachToRoot: false);
        unlinkProfilePopup = new WearableAlertBuilder(this)
          .SetTitle(Resource.String.wearable_authgrant_delete_title)
          .SetView(contentView).SetCancelable(false)
          .SetPositiveButton(Resource.String.wearable_authgrant_delete_continue_button, (_1, _2) => { })
          .SetNegativeButton(Resource.String.wearable_common_cancel_button, (_1, _2) => Finish())
          .Create();
        unlinkProfilePopup.SetCanceledOnTouchOutside(false);
        unlinkProfilePopup.ShowEvent += OnAuthGrantPopupShow;
        ShowPopup(unlinkProfilePopup, 3);
      } else if (string.Equals(Actions.AuthGrantAutoAdd, Intent.Action)) {
        // When the activity is recreated while an error popup is pending, the request is not sent
        // again; the early return skips the view setup because this flow has no layout.
        if (authFailedPopupId == Guid.Empty) this.DisallowForAdminAsync<AuthorizationGrantActivity>(act => act.RequestProfilePermission());
        return;
      } else throw new NotSupportedException($"Action is not supported: {Intent.Action}");

      var profileImg = contentView.FindViewById<ImageView>(Resource.Id.profile_picture);
      profileImg.SetViewClipToOutline();
      profileImg.SetAvatar(profile.ProfileIcon);
      contentView.FindViewById<TextView>(Resource.Id.panelist_id).Text = profile.PanelistId;
      contentView.FindViewById<TextView>(Resource.Id.panelist_preferred_name).Text = profile.UsedName;
      var passwordMsg = contentView.FindViewById<TextView>(Resource.Id.confirm_passwordMsg);
      var titleMsg = contentView.FindViewById<TextView>(Resource.Id.titleMsg);
      passwordEntryArea = contentView.FindViewById(Resource.Id.password_entry);

      if (string.Equals(Actions.AuthGrantAdd, Intent.Action)) {
        contentView.FindViewById(Resource.Id.addRemText).Visibility = ViewStates.Gone;
        var possPronoun = GetPosessivePronoun();
        // For under-13 profiles the password area is hidden, so UpdateUI enables the button and
        // OnClick goes straight to RequestProfilePermission.
        if (profile.Age < 13) {
          titleMsg.Visibility = ViewStates.Gone;
          passwordEntryArea.Visibility = ViewStates.Gone;
          passwordMsg.Text = GetString(Resource.String.wearable_authgrant_address_confirm, profile.UsedName, possPronoun);
        } else {
          titleMsg.Text = GetString(Resource.String.wearable_authgrant_address_prompt, profile.UsedName, possPronoun);
          passwordMsg.Visibility = ViewStates.Gone;
        }
      } else if (string.Equals(Actions.AuthGrantRemove, Intent.Action)) {
        // In the remove flow the password area is hidden, so the confirm button is never disabled
        // for lack of a password.
        passwordMsg.Visibility = ViewStates.Gone;
        passwordEntryArea.Visibility = ViewStates.Gone;
        titleMsg.Visibility = ViewStates.Gone;
      }

      passwordEdit = contentView.FindViewById<EditText>(Resource.Id.confirm_passwordText);
      passwordShowIcon = contentView.FindViewById<ToggleButton>(Resource.Id.show_password);
    }

    protected override void OnRestoreInstanceState(Bundle savedInstanceState) {
      base.OnRestoreInstanceState(savedInstanceState);
      // Listeners are attached only in OnResume, which runs after this, so the restored password
      // text fires no change event; UpdateUI syncs the button and icon with it here.
      UpdateUI();
    }

    /// <summary>
    /// Handlers are detached on pause and reattached on resume, so they fire only while the
    /// activity is in the foreground; the password is also masked again when leaving.
    /// </summary>
    protected override void OnPause() {
      base.OnPause();
      if (passwordShowIcon != null) passwordShowIcon.Click -= OnShowPasswordClicked;
      if (passwordEdit != null) {
        passwordEdit.AfterTextChanged -= OnPasswordEditChanged;
        passwordEdit.FocusChange -= OnPasswordEditFocusChanged;
      }
      if (containerView != null) containerView.LayoutChange -= OnAuthGrantLayoutChanged;
      HidePassword(passwordShowIcon, passwordEdit);
    }

    protected override void OnResume() {
      base.OnResume();
      if (passwordShowIcon != null) passwordShowIcon.Click += OnShowPasswordClicked;
      if (passwordEdit != null) {
        passwordEdit.AfterTextChanged += OnPasswordEditChanged;
        passwordEdit.FocusChange += OnPasswordEditFocusChanged;
      }
      if (containerView != null) containerView.LayoutChange += OnAuthGrantLayoutChanged;
    }

    protected override void OnDestroy() {
      base.OnDestroy();
      if (unlinkProfilePopup != null) unlinkProfilePopup.ShowEvent -= OnAuthGrantPopupShow;
    }

    public override void Finish() {
      base.Finish();
      // The remove flow appears only as a dialog, so it closes without a transition animation.
      if (string.Equals(Actions.AuthGrantRemove, Intent.Action)) OverridePendingTransition(0, 0);
    }

    protected override void OnSaveInstanceState(Bundle outState) {
      base.OnSaveInstanceState(outState);
      outState.PutByteArray(StateAuthFailedPopupId, authFailedPopupId.ToByteArray());
    }

    /// <summary>
    /// Picks the step from the visible UI: the remove flow revokes permission, a hidden password
    /// area (under 13) requests permission directly, and otherwise the password is authenticated
    /// first.
    /// </summary>
    void View.IOnClickListener.OnClick(View v) {
      InputMgr.HideSoftInputFromWindow(passwordEdit.WindowToken, HideSoftInputFlags.None);
      if (string.Equals(Actions.AuthGrantRemove, Intent.Action)) this.DisallowForAdminAsync<AuthorizationGrantActivity>(act => act.RequestRemoveProfilePermission());
      else if (passwordEntryArea.Visibility != ViewStates.Visible) this.DisallowForAdminAsync<AuthorizationGrantActivity>(act => act.RequestProfilePermission());
      else this.DisallowForAdminAsync<AuthorizationGrantActivity>(act => act.AuthenticatePanelist());
    }

    private void OnShowPasswordClicked(object _1, EventArgs _2) => ShowHidePassword(passwordShowIcon, passwordEdit);

    private void OnPasswordEditChanged(object _1, AfterTextChangedEventArgs _2) => UpdateUI();

    private void OnPasswordEditFocusChanged(object sender, View.FocusChangeEventArgs args) {
      // Hides the keyboard as soon as the password field loses focus.
      if (sender == passwordEdit && !args.HasFocus) InputMgr.HideSoftInputFromWindow(passwordEdit.WindowToken, HideSoftInputFlags.None);
    }

    /// <summary>
    /// Maps the profile gender to a pronoun string resource; any gender value outside the three
    /// handled ones throws.
    /// </summary>
    private string GetPosessivePronoun() {
      CaltaviaAppActivity<WearableApp>.CheckUIThread();
      int resId;
      switch (profile.Gender) {
        case ProfileGender.Unknown: resId = Resource.String.wearable_pronoun_their; break;
        case ProfileGender.Male: resId = Resource.String.wearable_pronoun_his; break;
        case ProfileGender.Female: resId = Resource.String.wearable_pronoun_her; break;
        default: throw new NotSupportedException($"Unknown gender: {profile.Gender}");
      }

      return GetString(resId);
    }

    private void UpdateUI() {
      CaltaviaAppActivity<WearableApp>.CheckUIThread();
      if (passwordEntryArea == null || passwordEdit == null) return;
      // Confirm is allowed when no password is asked for, or when the field holds non-whitespace
      // text; for example, "   " leaves the button disabled.
      var canConfirm = passwordEntryArea.Visibility != ViewStates.Visible || !string.IsNullOrWhiteSpace(passwordEdit.Text);
      if (confirmAddRemoveButton != null) confirmAddRemoveButton.Enabled = canConfirm;
      passwordShowIcon.Visibility = string.IsNullOrEmpty(passwordEdit.Text) ? ViewStates.Invisible : ViewStates.Visible;
      // ExternalNavigationEnabled stays on only while the field is empty and is switched off once
      // anything is typed.
      ExternalNavigationEnabled = string.IsNullOrEmpty(passwordEdit.Text);
      // Any edit hides an error shown by ShowErrorMessage.
      if (errorMsg != null) errorMsg.Visibility = ViewStates.Gone;
    }

    protected override void OnErrorPopupOkClicked(Guid popupId, string errorMessage) {
      base.OnErrorPopupOkClicked(popupId, errorMessage);
      // Only the popup recorded as the last failure clears the id; in the remove flow it then
      // shows the unlink dialog again so the user can retry.
      if (popupId == authFailedPopupId) {
        authFailedPopupId = Guid.Empty;
        if (unlinkProfilePopup != null) ShowPopup(unlinkProfilePopup, 3);
      }
    }

    private void OnAuthGrantPopupShow(object sender, EventArgs a) {
      if (sender != unlinkProfilePopup) return;

      // The dialog's positive button exists only once the dialog is shown, so it is rewired here
      // to this activity's OnClick; the remove flow hides the password area, so it is enabled.
      confirmAddRemoveButton = unlinkProfilePopup.GetButton((int)DialogButtonType.Positive);
      if (confirmAddRemoveButton != null) {
        confirmAddRemoveButton.SetOnClickListener(null);
        confirmAddRemoveButton.SetOnClickListener(this);
        confirmAddRemoveButton.Enabled = passwordEntryArea.Visibility != ViewStates.Visible || !string.IsNullOrWhiteSpace(passwordEdit.Text);
      }
      passwordShowIcon.Visibility = string.IsNullOrEmpty(passwordEdit.Text) ? ViewStates.Invisible : ViewStates.Visible;
    }

    private async Task RequestProfilePermission() {
      ShowWaitingAnimation(cancelable: false);
      try {
        // RefreshTokenAndExecute supplies the access token and API host name; an expired session
        // surfaces as the SessionExpiredException caught below.
        AuthorizeViewProfileResponse response = await RefreshTokenAndExecute(async (token, panelApiHostName) => {
          var url = await LookupFuncApiUrl(panelApiHostName, AuthUtils.GetProfilePermissionUrl);
          return await HttpClient.AuthorizeViewPanelistProfile(url, new AuthorizeViewProfileRequest {
            PanelistId = profile.PanelistId
          }, token);
        });
        HideWaitingAnimation(false);

        // The response is applied only if the activity reaches the resumed state; otherwise the
        // result is dropped.
        if (await WaitForResumedStateAsync()) {
          // Error code 118 counts as success just like HTTP 200. Error code 301 records the popup
          // id so that OK can reset it; every other failure shows the restricted-profile message.
          if (response?.StatusCode == HttpStatusCode.OK || response?.ErrorCode == 118) {
            unlinkProfilePopup?.Dismiss();
            // The id is added only if it is not already cached; when AuthorizedPanelists is null
            // it stays null.
            var authorizedProfiles = AuthorizedPanelists?.ToList();
            if (authorizedProfiles != null && !authorizedProfiles.Contains(profile.PanelistId)) {
              authorizedProfiles.Add(profile.PanelistId);
              AuthorizedPanelists = authorizedProfiles.AsReadOnly();
            }
            SetResult(Result.Ok);
            Finish();
          } else if (response?.ErrorCode == 301) authFailedPopupId = ShowErrorPopup(Resource.String.wearable_authgrant_error_temporarily_unavailable);
          else ShowErrorMessage(Resource.String.wearable_authgrant_error_profile_restricted);
        }
      } catch (SessionExpiredException) {
        HideWaitingAnimation(false);
        ShowSessionExpiredPopup();
      }
    }

    /// <summary>
    /// A failed sign-in reports an invalid password.
    /// </summary>
    protected override void OnSignInUnsuccessful() => ShowErrorMessage(Resource.String.wearable_authgrant_error_invalid_password);

    private void ShowErrorMessage(int msgResId) {
      CaltaviaAppActivity<WearableApp>.CheckUIThread();
      // errorMsg exists only in the add layout. The dialog flow falls back to a popup and records
      // its id, so that pressing OK reshows the unlink dialog. The confirm button stays disabled
      // until the next edit runs UpdateUI.
      if (errorMsg != null) {
        errorMsg.SetText(msgResId);
        errorMsg.Visibility = ViewStates.Visible;
        if (confirmAddRemoveButton != null) confirmAddRemoveButton.Enabled = false;
        // Scrolling is posted so it runs after the newly visible message has been laid out.
        scrollView?.Post(() => scrollView.FullScroll(FocusSearchDirection.Down));
      } else authFailedPopupId = ShowErrorPopup(msgResId);
    }

    protected override void OnAuthenticationTimedOut() {
      base.OnAuthenticationTimedOut();
      var signInStatusCodes = Intent.GetIntegerArrayListExtra("ExtraSignInEchoCallsResult");
      // A missing list, or a list whose entries are all 200, leads to the can't-connect popup; any
      // other entry, including a null one, leads to the timed-out popup; for example, [200, 503]
      // gives timed-out.
      authFailedPopupId = signInStatusCodes == null || !signInStatusCodes.Any(code => code?.IntValue() != 200) ? ShowCantConnectToServerPopup() : ShowErrorPopup(Resource.String.wearable_common_error_timedout);
    }

    /// <summary>
    /// This flow offers no password reset, so reaching this callback throws.
    /// </summary>
    protected override void OnPasswordReset() => throw new NotSupportedException();

    protected override void OnSignInSuccessful(TimeSpan elapsed) {
      CaltaviaAppActivity<WearableApp>.CheckUIThread();
      // After sign-in the add flow goes on to request permission; any other action simply
      // finishes.
      if (string.Equals(Intent.Action, Actions.AuthGrantAdd)) this.DisallowForAdminAsync<AuthorizationGrantActivity>(act => act.RequestProfilePermission());
      else Finish();
    }

    protected override void OnFetchingTokensFailed() {
      base.OnFetchingTokensFailed();
      // In the add flow the permission request is still attempted after the base class's token
      // handling; in any other flow the activity finishes.
      if (string.Equals(Intent.Action, Actions.AuthGrantAdd)) this.DisallowForAdminAsync<AuthorizationGrantActivity>(act => act.RequestProfilePermission()); else Finish();
    }

    protected override void OnBoardingCancelled() {
      base.OnBoardingCancelled();
      Finish();
    }

    /// <summary>
    /// Resolves the sign-in user name for the panelist id and sends the trimmed password; the
    /// result comes back through the OnSignIn callbacks.
    /// </summary>
    private async Task AuthenticatePanelist() {
      CaltaviaAppActivity<WearableApp>.CheckUIThread();
      var panelistUserName = await GetPanelistIdUserName(profile.PanelistId);
      Authenticate(panelistUserName, passwordEdit.Text.Trim());
    }

    protected override void SetupAuthenticationMfaDialog(AuthenticationMfaDialog authMfaDlg, string destination) {
      CaltaviaAppActivity<WearableApp>.CheckUIThread();
      base.SetupAuthenticationMfaDialog(authMfaDlg, destination);

      // The explanation resource that includes the address is used only when the destination is
      // not blank; a null destination is passed as an empty string.
      authMfaDlg
        .SetTitle(Resource.String.wearable_authgrant_mfa_title)
        .SetProfileAreaVisible(true)
        .SetProfileName(profile.PreferredName)
        .SetProfileIcon(profile.ProfileIcon)
        .SetProfileId(profile.PanelistId)
        .SetHelpViewVisible(false)
        .SetButtonText(Resource.String.wearable_common_continue_button_critical)
        .SetExplanationMessage(
          string.IsNullOrWhiteSpace(destination) ? Resource.String.wearable_authgrant_mfa_explanation : Resource.String.wearable_authgrant_mfa_explanation_with_address,
          profile.PreferredName, GetPosessivePronoun(), destination ?? string.Empty);
    }

    /// <summary>
    /// Shifts the content with a negative bottom margin when the container is resized, for example
    /// by the keyboard under AdjustResize.
    /// </summary>
    private void OnAuthGrantLayoutChanged(object a, View.LayoutChangeEventArgs args) {
      CaltaviaAppActivity<WearableApp>.CheckUIThread();
      if (!(contentView.LayoutParameters is ViewGroup.MarginLayoutParams layoutParams)) return;
      // dX is the change in container height: (Bottom - Top) - (OldBottom - OldTop); shrinking
      // from 1000 to 600 gives -400.
      var dX = args.Bottom + args.OldTop - args.OldBottom - args.Top;
      var delta = layoutParams.BottomMargin + dX;
      // The margin is never positive, and it is never pulled below the confirm button height plus
      // the footnote margin; for example, with a button of 120 and a footnote margin of 40, -400
      // is clamped to -160.
      if (delta > 0) delta = 0;
      else {
        var minMargin = confirmAddRemoveButton == null ? 0 : -(confirmAddRemoveButton?.Height ?? 0) - Convert.ToInt32(Resources.GetDimension(Resource.Dimension.wearable_authgrant_footnote_layout_margin_bottom));
        if (delta < minMargin) delta = minMargin;
      }
      // A new layout pass is requested only when the margin actually changes.
      if (delta != layoutParams.BottomMargin) {
        layoutParams.SetMargins(0, 0, 0, delta);
        contentView.RequestLayout();
      }
    }

    /// <summary>
    /// An equipment type mismatch is reported as an invalid password.
    /// </summary>
    protected override void OnUserEquipmentTypeMismatch() {
      base.OnUserEquipmentTypeMismatch();
      ShowErrorMessage(Resource.String.wearable_authgrant_error_invalid_password);
    }

    /// <summary>
    /// Same structure as RequestProfilePermission but against the revoke endpoint; here error code
    /// 120 counts as success, and failures other than 301 show the generic error.
    /// </summary>
    private async Task RequestRemoveProfilePermission() {
      ShowWaitingAnimation(cancelable: false);
      try {
        AuthorizeViewProfileResponse response = await RefreshTokenAndExecute(async (token, panelApiHostName) => {
          var url = await LookupFuncApiUrl(panelApiHostName, AuthUtils.GetProfilePermissionUrl);
          return await HttpClient.RemoveViewPanelistProfilePermission(url, new AuthorizeViewProfileRequest {
            PanelistId = profile.PanelistId
          }, token);
        });
        HideWaitingAnimation(false);

        if (await WaitForResumedStateAsync()) {
          if (response?.StatusCode == HttpStatusCode.OK || response?.ErrorCode == 120) {
            unlinkProfilePopup?.Dismiss();
            var authorizedProfiles = AuthorizedPanelists?.ToList();
            if (authorizedProfiles != null) {
              // Removing an id that is not in the list leaves the list unchanged, but the property
              // is still reassigned.
              authorizedProfiles.Remove(profile.PanelistId);
              AuthorizedPanelists = authorizedProfiles.AsReadOnly();
            }
            SetResult(Result.Ok);
            Finish();
          } else if (response?.ErrorCode == 301) authFailedPopupId = ShowErrorPopup(Resource.String.wearable_authgrant_error_temporarily_unavailable);
          else ShowErrorMessage(Resource.String.wearable_common_error_generic);
        }
      } catch (SessionExpiredException) {
        HideWaitingAnimation(false);
        ShowSessionExpiredPopup();
      }
    }
  }
}

/*
 * Shows an editable form of the user's contact details (names, phone number, phone kind, email),
 * prefilled from the stored PanelistContactInfo. Every text edit or phone-kind change invalidates
 * the options menu, and OnPrepareOptionsMenu then enables the apply item only when the trimmed
 * fields differ from the stored record. Applying validates the names, then the phone, and only
 * then runs SaveProfileData. That method sends an update request through RefreshTokenAndExecute
 * and, on HTTP OK, replaces PanelistProfile, PanelistContactInfo and the matching household entry
 * before finishing. View handlers are attached in OnResume and detached in OnPause; the spinner
 * handler lives from OnCreate to OnDestroy.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;

using AndroidX.AppCompat.Widget;

using Wearable.Common;

using Utils.Common;

namespace Wearable.Android {
  [Activity(
     Theme = "@style/Theme.WearableApp", ScreenOrientation = ScreenOrientation.Portrait,
     WindowSoftInputMode = SoftInput.AdjustResize, Label = "@string/contact_info")]
  public sealed class EditPersonalInfoActivity : WearableAppActivity {

    /// <summary>
    /// Declaration order matters: spinner items are listed in this order and SelectedPhoneKind
    /// casts a position straight to a member. The string attribute is the value read from and
    /// written to PrimaryPhoneType; the int attribute is the string resource shown in the spinner.
    /// </summary>
    private enum PhoneKind {
      [StringAttribute("CELLULAR")]
      [IntAttribute(Resource.String.cellular)]
      Cellular,
      [StringAttribute("LAND LINE")]
      [IntAttribute(Resource.String.landline)]
      Landline,
    }

    private ImageView avatarImageView;

    private View       editPersonalInfoImageArea;
    private EditText   firstNameEditText;
    private EditText   lastNameEditText;
    private EditText   middleInitialEditText;
    private EditText   prefNameEditText;
    private EditText   phoneEditText;
    private EditText   emailEditText;

    private DropDownView phoneKindSpinner;

    private AlertDialog errorPopup;
    private AlertDialog cantUpdateErrorPopup;

    /// <summary>
    /// Stays null until the update-error popup is first built, which is why OnResume and OnPause
    /// test it before touching its Click event.
    /// </summary>
    private ClickableTextSpan cantLoadContactUsLink;

    protected override WearableAppTrace.Screen ScreenId => WearableAppTrace.Screen.EditPersonalInfo;

    /// <summary>
    /// Turns the spinner position into a kind by its integer value, so position 1 gives Landline.
    /// It yields null when the spinner is missing or nothing is selected.
    /// </summary>
    private PhoneKind? SelectedPhoneKind => phoneKindSpinner?.SelectedItemPosition is {} i ?
                                            (PhoneKind)global::System.Enum.ToObject(typeof(PhoneKind), i) : null;

    protected override void OnCreate(Bundle savedInstanceState) {
      base.OnCreate(savedInstanceState);
      SetContentView(Resource.Layout.activity_edit_personal_info);
      SupportActionBar.SetHomeAsUpIndicator(Resource.Drawable.vector_drawable_back_item);

      editPersonalInfoImageArea = FindViewById<View>(Resource.Id.edit_personal_info_image_area);
      editPersonalInfoImageArea.SetViewClipToOutline();

      avatarImageView           = FindViewById<ImageView>(Resource.Id.avatar_image_view);
      firstNameEditText         = FindViewById<EditText>(Resource.Id.first_name_edit_text);
      lastNameEditText          = FindViewById<EditText>(Resource.Id.last_name_edit_text);
      middleInitialEditText     = FindViewById<EditText>(Resource.Id.middle_initial_edit_text);
      prefNameEditText          = FindViewById<EditText>(Resource.Id.pref_name_edit_text);
      phoneEditText             = FindViewById<EditText>(Resource.Id.phone_edit_text);
      emailEditText             = FindViewById<EditText>(Resource.Id.email_edit_text);
      phoneKindSpinner          = FindViewById<DropDownView>(Resource.Id.phone_spinner);

      firstNameEditText.Text     = PanelistContactInfo?.FirstName ?? string.Empty;
      // Puts the cursor at the end of the prefilled first name.
      firstNameEditText.SetSelection(firstNameEditText.Text.Length);
      lastNameEditText.Text      = PanelistContactInfo?.LastName ?? string.Empty;
      middleInitialEditText.Text = PanelistContactInfo?.MiddleName ?? string.Empty;
      prefNameEditText.Text      = PanelistContactInfo?.PreferredName ?? string.Empty;
      phoneEditText.Text         = PanelistContactInfo?.PrimaryPhoneNum ?? string.Empty;

      // Enum.GetValues returns members in value order, so item i shows the label of the kind whose
      // value is i, matching the cast in SelectedPhoneKind.
      phoneKindSpinner.SetItems(
        Enum.GetValues(typeof(PhoneKind)).Cast<PhoneKind>()
          .Select(kind => GetString(kind.GetIntAttributeValue().Value))
      );

      // First throws InvalidOperationException when no kind's string equals the stored
      // PrimaryPhoneType, including when it is null. The catch then leaves the spinner unselected,
      // and CheckAndSaveProfileData refuses to save until a kind is chosen.
      try {
        phoneKindSpinner.SelectedItemPosition = Convert.ToInt32(
          Enum.GetValues(typeof(PhoneKind)).Cast<PhoneKind>().First(kind =>
            string.Equals(PanelistContactInfo?.PrimaryPhoneType, kind.GetStringAttributeValue()))
        );
      } catch (InvalidOperationException) {
        phoneKindSpinner.SelectedItemPosition = null;
      }

      emailEditText.Text = PanelistContactInfo?.PrimaryEmail ?? string.Empty;

      // Attached only after the initial position is set, so that programmatic selection never
      // reaches OnPhoneTypeSelected.
      phoneKindSpinner.SelectedItemChanged += OnPhoneTypeSelected;
    }

    protected override void OnDestroy() {
      base.OnDestroy();

      phoneKindSpinner.SelectedItemChanged -= OnPhoneTypeSelected;
    }

    /// <summary>
    /// Each += here has a matching -= in OnPause; dropping either side would stack a duplicate
    /// handler on every resume. The avatar is reloaded from PanelistProfile on each resume.
    /// </summary>
    protected override void OnResume() {
      base.OnResume();

      editPersonalInfoImageArea.Click += OnChangeAvatarClicked;

      firstNameEditText.AfterTextChanged     += OnEditTextValueChanged;
      lastNameEditText.AfterTextChanged      += OnEditTextValueChanged;
      middleInitialEditText.AfterTextChanged += OnEditTextValueChanged;
      prefNameEditText.AfterTextChanged      += OnEditTextValueChanged;
      phoneEditText.AfterTextChanged         += OnEditTextValueChanged;
      emailEditText.AfterTextChanged         += OnEditTextValueChanged;

      firstNameEditText.FocusChange     += OnEditTextFocusChanged;
      lastNameEditText.FocusChange      += OnEditTextFocusChanged;
      middleInitialEditText.FocusChange += OnEditTextFocusChanged;
      prefNameEditText.FocusChange      += OnEditTextFocusChanged;
      phoneEditText.FocusChange         += OnEditTextFocusChanged;
      emailEditText.FocusChange         += OnEditTextFocusChanged;

      if(cantLoadContactUsLink != null) cantLoadContactUsLink.Click += OnContactUsClicked;

      InvalidateOptionsMenu();
      avatarImageView.SetAvatar(PanelistProfile?.ProfileIcon);
    }

    protected override void OnPause() {
      base.OnPause();

      editPersonalInfoImageArea.Click -= OnChangeAvatarClicked;

      firstNameEditText.AfterTextChanged     -= OnEditTextValueChanged;
      lastNameEditText.AfterTextChanged      -= OnEditTextValueChanged;
      middleInitialEditText.AfterTextChanged -= OnEditTextValueChanged;
      prefNameEditText.AfterTextChanged      -= OnEditTextValueChanged;
      phoneEditText.AfterTextChanged         -= OnEditTextValueChanged;
      emailEditText.AfterTextChanged         -= OnEditTextValueChanged;

      firstNameEditText.FocusChange     -= OnEditTextFocusChanged;
      lastNameEditText.FocusChange      -= OnEditTextFocusChanged;
      middleInitialEditText.FocusChange -= OnEditTextFocusChanged;
      prefNameEditText.FocusChange      -= OnEditTextFocusChanged;
      phoneEditText.FocusChange         -= OnEditTextFocusChanged;
      emailEditText.FocusChange         -= OnEditTextFocusChanged;

      if(cantLoadContactUsLink != null) cantLoadContactUsLink.Click -= OnContactUsClicked;
    }

    public override bool OnCreateOptionsMenu(IMenu menu) {
      MenuInflater.Inflate(Resource.Menu.edit_personal_info_menu, menu);

      return base.OnCreateOptionsMenu(menu);
    }

    public override bool OnOptionsItemSelected(IMenuItem item) {
      switch(item.ItemId) {
      case Resource.Id.apply_personal_info_menu_item:
        DisallowForAdmin<EditPersonalInfoActivity>(act => act.CheckAndSaveProfileData());
        break;
      }

      return base.OnOptionsItemSelected(item);
    }

    /// <summary>
    /// Runs after every InvalidateOptionsMenu call, so the apply item and ExternalNavigationEnabled
    /// track unsaved edits as the user types: while anything has changed, apply is enabled and
    /// external navigation is off.
    /// </summary>
    public override bool OnPrepareOptionsMenu(IMenu menu) {
      var hasContactInfoChanged = HasContactInfoChanged();
      ExternalNavigationEnabled = !HasContactInfoChanged();
      menu.FindItem(Resource.Id.apply_personal_info_menu_item)?.SetEnabled(hasContactInfoChanged);

      return base.OnPrepareOptionsMenu(menu);
    }

    private void OnEditTextFocusChanged(object sender, View.FocusChangeEventArgs args) {
      // Hides the keyboard when a field loses focus.
      if(!args.HasFocus) {
        if(sender is EditText et) InputMgr.HideSoftInputFromWindow(et.WindowToken, HideSoftInputFlags.None);
      }
    }

    /// <summary>
    /// Both handlers only invalidate the menu so that OnPrepareOptionsMenu recomputes whether
    /// anything changed.
    /// </summary>
    private void OnEditTextValueChanged(object _1, AfterTextChangedEventArgs _2) {
      CheckUIThread();
      InvalidateOptionsMenu();
    }
    private void OnPhoneTypeSelected(object _1, int? _2) {
      CheckUIThread();
      InvalidateOptionsMenu();
    }

    /// <summary>
    /// Fields are trimmed, and empty results become null to match absent stored values. A stored
    /// FirstName "Ann" with the field reading " Ann " therefore counts as unchanged. With an empty
    /// phone the phone type is forced to null, so changing only the spinner is not a change.
    /// Without stored contact info the result is false, which keeps apply disabled.
    /// </summary>
    private bool HasContactInfoChanged() {
      CheckUIThread();

      var firstName      = firstNameEditText.Text.Trim();
      var lastName       = lastNameEditText.Text.Trim();
      var middleInitial  = middleInitialEditText.Text.Trim();
      var prefName       = prefNameEditText.Text.Trim();
      var email          = emailEditText.Text.Trim();
      var phone          = phoneEditText.Text.Trim();

      var current = PanelistContactInfo?.ToContactInfo();
      if(current == null) return false;

      // Starting from a copy of the stored record means fields this screen does not edit keep
      // their stored values and cannot create a difference.
      var updated = new ContactInfo(current) {
        FirstName       = string.IsNullOrEmpty(firstName)     ? null : firstName,
        LastName        = string.IsNullOrEmpty(lastName)      ? null : lastName,
        MiddleName      = string.IsNullOrEmpty(middleInitial) ? null : middleInitial,
        PreferredName   = string.IsNullOrEmpty(prefName)      ? null : prefName,
        PrimaryEmail    = string.IsNullOrEmpty(email)         ? null : email,
        PrimaryPhoneNum = string.IsNullOrEmpty(phone)         ? null : phone,
        PrimaryPhoneType = string.IsNullOrEmpty(phone) ? null : SelectedPhoneKind?.GetStringAttributeValue()
      };

      return !updated.Equals(current);
    }

    private void CheckAndSaveProfileData() {
      CheckUIThread();

      // Names are checked first and only one popup is shown. Validation sees the raw text while
      // saving trims it. Passing every check starts SaveProfileData without awaiting it.
      var isPhoneNumValid = Wearable.Common.Utils.IsValidPhoneNumber(phoneEditText.Text);

      if(!Wearable.Common.Utils.IsValidUserName(firstNameEditText.Text) ||
         !Wearable.Common.Utils.IsValidUserName(lastNameEditText.Text)  ||
         !Wearable.Common.Utils.IsValidUserName(prefNameEditText.Text)  ||
         !Wearable.Common.Utils.IsValidUserName(middleInitialEditText.Text)) {
        // Show error pop-up
        errorPopup = new WearableAlertBuilder(this)
          .SetMessage(Resource.String.name_contains_numbers_or_special_characters_message)
          .SetTitle(Resource.String.sorry)
          .SetCancelable(false)
          .SetPositiveButton(Resource.String.ok, (s, a) => { })
          .SetCancelable(false)
          .Create();
        errorPopup.SetCanceledOnTouchOutside(false);
        ShowPopup(errorPopup);
      } else if(!isPhoneNumValid || SelectedPhoneKind == null) {
        // Show error pop-up
        var popup = new WearableAlertBuilder(this)
          .SetMessage(isPhoneNumValid ?
            GetString(Resource.String.please_select_phone_type, phoneEditText.Text.Trim()) :
            GetString(Resource.String.invalid_phone_number_format_and_type)
          )
          .SetCancelable(false)
          .SetPositiveButton(Resource.String.ok, (s, a) => { })
          .Create();
        // The title is added only for a bad format. When the number is valid but no kind is
        // chosen, the popup shows just the message, which embeds the trimmed number.
        if(!isPhoneNumValid) popup.SetTitle(Resource.String.invalid_phone_number_format);
        popup.SetCanceledOnTouchOutside(false);
        ShowPopup(popup);
      } else SaveProfileData();
    }

    /// <summary>
    /// Names are stored trimmed but, unlike middle name, email and phone, are not turned into null
    /// when empty. The waiting animation is hidden after the try block on success, on a server
    /// error and on session expiry.
    /// </summary>
    private async Task SaveProfileData() {
      CheckUIThread();

      // Any view's window token identifies the window whose keyboard is hidden.
      InputMgr.HideSoftInputFromWindow(lastNameEditText.WindowToken, 0);

      var profile     = PanelistProfile.ToPanelistProfile();
      profile.FirstName     = firstNameEditText.Text.Trim();
      profile.LastName      = lastNameEditText.Text.Trim();
      profile.PreferredName = prefNameEditText.Text.Trim();

      var middleInitial  = middleInitialEditText.Text.Trim();
      var email          = emailEditText.Text.Trim();
      var phone          = phoneEditText.Text.Trim();

      // Built from the stored record so that fields not shown on this screen are sent unchanged.
      var contactInfo = PanelistContactInfo.ToContactInfo();

      contactInfo.FirstName       = profile.FirstName;
      contactInfo.LastName        = profile.LastName;
      contactInfo.PreferredName   = profile.PreferredName;

      contactInfo.MiddleName      = string.IsNullOrEmpty(middleInitial) ? null : middleInitial;
      contactInfo.PrimaryEmail    = string.IsNullOrEmpty(email)         ? null : email;
      contactInfo.PrimaryPhoneNum = string.IsNullOrEmpty(phone)         ? null : phone;

      contactInfo.PrimaryPhoneType = string.IsNullOrEmpty(phone) ? null :
                                     SelectedPhoneKind?.GetStringAttributeValue();

      var request = new UpdateContactInfoRequest(contactInfo) { PanelistId = profile.PanelistId };

      ShowWaitingAnimation(false, Resource.String.updating_contact_info, 0);

      try {
        // RefreshTokenAndExecute supplies the token and host name. The closure captures the
        // request, and the URL is resolved on each call.
        async Task<UpdateContactInfoResponse> UpdateContactInfo(string idToken, string panelApiHostName) {
          var httpClient         = HttpClient;
          var apiUrl             = await LookupFuncApiUrl(panelApiHostName, AuthUtils.GetContactInfoUrl);
          var updateResponse     = await httpClient.UpdateContactInfo(apiUrl, request, idToken);
          return updateResponse;
        }
        var response = await RefreshTokenAndExecute(UpdateContactInfo);

        // A null response also fails this test and falls to the error branch, so cached state
        // changes only after the server accepts the update.
        if(response?.StatusCode == System.Net.HttpStatusCode.OK) {
          PanelistProfile = new ReadOnlyPanelistProfile(profile);
          PanelistContactInfo = new ReadOnlyContactInfo(contactInfo);
          
          if(HouseholdProfile != null) {
            var householdMemberInfo = HouseholdProfile.ToHouseholdProfile();
            // A null Panelists list gives -1 through the ?? fallback, which skips the household
            // update.
            var panelistIndex = householdMemberInfo.Panelists?.FindIndex(
              p => string.Equals(p.PanelistId, profile.PanelistId)) ?? -1;
            
            if(panelistIndex >= 0) {
              // The entry is removed and reinserted at the same index, so the member keeps its
              // position in the list.
              householdMemberInfo.Panelists.RemoveAt(panelistIndex);
              householdMemberInfo.Panelists.Insert(
                panelistIndex, HouseholdPanelistProfile.FromPanelistProfile(profile)
              );
              HouseholdProfile = new ReadOnlyHouseholdProfile(householdMemberInfo);
            }
          }
          
          Toast.MakeText(ApplicationContext, GetString(Resource.String.changes_have_been_applied),
                         ToastLength.Short).Show();
          // The toast uses the application context so it can outlive this finishing activity.
          Finish();
        } else {
          // Error code 301 gets the name/email message; every other failure, including a null
          // response, gets the popup with the contact-us link.
          if(response?.ErrorCode == 301)
            ShowErrorPopup(Resource.String.contact_info_error_invalid_name_email);
          else ShowContactInfoUpdateErrorPopup();
        }
      } catch(SessionExpiredException) {
        // Only session expiry is caught here; any other exception skips HideWaitingAnimation and
        // propagates.
        ShowSessionExpiredPopup();
      }
     
      HideWaitingAnimation(false);
    }

    private void ShowContactInfoUpdateErrorPopup() {
      CheckUIThread();

      // The popup is reused across failures and rebuilt only when absent or when its Java peer
      // handle is zero.
      if(cantUpdateErrorPopup == null || (cantUpdateErrorPopup as Java.Lang.Object).Handle == System.IntPtr.Zero) {
        cantUpdateErrorPopup = new WearableAlertBuilder(this)
          .SetMessageWithLinks(Resource.String.contact_info_error_message, out var clickSpans,
            Resource.String.contact_info_error_message_contact_us_link)
          .SetCancelable(false)
          .SetPositiveButton(Resource.String.ok, (s, a) => { })
          .Create();
        cantUpdateErrorPopup.SetCanceledOnTouchOutside(false);
        // The message has one link, so the first span is the contact-us link.
        cantLoadContactUsLink = clickSpans[0];
        // If the activity is not resumed, OnResume subscribes later; subscribing here as well
        // would register the handler twice.
        if (IsResumed) cantLoadContactUsLink.Click += OnContactUsClicked;
      }

      ShowPopup(cantUpdateErrorPopup);
    }

    /// <summary>
    /// On return from the avatar screen, OnResume reloads the avatar image.
    /// </summary>
    private void OnChangeAvatarClicked(object sender, EventArgs args) =>
      StartActivity<ChangeAvatarActivity>();
  }
}

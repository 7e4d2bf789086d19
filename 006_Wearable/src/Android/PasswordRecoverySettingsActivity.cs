/*
 * Runs the screen where a signed-in user sets a password recovery email or phone number, confirmed
 * with their current password. OnCreate looks up every view and restores the saved recovery
 * contact. OnResume attaches all event handlers and OnPause detaches the same set, so the handlers
 * run only while the screen is resumed. Radio buttons pick which input layout is shown, and each
 * edit re-evaluates the submit button. Submitting validates locally, sends the request through
 * RefreshTokenAndExecute, then either shows a toast and finishes or maps the error code to a
 * message. After cached data loads, the current contact is fetched with ValidateUser, shown in the
 * description and kept in recoveryContact.
 */
using System;
using System.Globalization;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.Content.PM;
using Android.App;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Android.OS;
using AndroidX.AppCompat.Widget;
using Caltavia.Android;
using Wearable.Common;
using ViewType = Android.Views.View;

#nullable enable

namespace Wearable.Android {

	/// <summary>
	/// Password recovery setting screen
	/// </summary>
	[Activity(Label = "@string/password_recovery_settings_title",
	          Theme = "@style/Theme.WearableApp",
	          ScreenOrientation = ScreenOrientation.Portrait,
	          WindowSoftInputMode = SoftInput.StateAlwaysHidden)]
	public sealed class PasswordRecoverySettingsActivity : WearableAppActivity {
		// --- Constants ---

		private static readonly string StateRecoveryContact =
			typeof(PasswordRecoverySettingsActivity).Name + ".StateRecoveryContact";

		// --- Activity state/properties ---

		protected override WearableAppTrace.Screen ScreenId => WearableAppTrace.Screen.RecoverySettings;

		// --- Private fields: views ---

		private TextView? errorMessageText;
		private TextView? recoverySettingsDescriptionText;
		private EditText? currentPasswordEditText;
		private ToggleButton? currentPasswordImageView;
		private EditText? passwordRecoveryEmailEditText;
		private EditText? passwordRecoveryConfirmEmailEditText;
		private EditText? passwordRecoveryPhoneEditText;
		private EditText? passwordRecoveryConfirmPhoneEditText;
		private ViewType? selectContactMethodRatesWarning;
		private OneClickButton? submitButton;
		private RadioButton? emailOption;
		private RadioButton? phoneOption;
		private ViewType? passwordRecoveryPhoneLayout;
		private ViewType? passwordRecoveryEmailLayout;
		private ClickableTextSpan? panelRelationsLink;
		/// <summary>
		/// contentView's bottom margin is changed by OnRecoveryLayoutChanged whenever container
		/// changes height.
		/// </summary>
		private ViewType? contentView;
		private ViewType? container;
		private ScrollView? contentScroll;

		// --- Private fields: state ---

		private string recoveryContact = string.Empty;

		// --- Lifecycle methods ---

		protected override void OnCreate(Bundle? savedInstanceState) {
			base.OnCreate(savedInstanceState);
			SetContentView(Resource.Layout.PasswordRecoverySettingsActivity);

			TextView contactUs = FindViewById<TextView>(Resource.Id.passwordRecoveryLink)!;
			// The first span returned for the link text is kept; its Click is wired to
			// OnContactUsClicked in OnResume.
			panelRelationsLink = contactUs.SetupTextWithLinks(Resource.String.password_recovery_settings_description, Resource.String.contact_us)![0];
			currentPasswordEditText = FindViewById<EditText>(Resource.Id.currentPasswordEditText)!;
			currentPasswordImageView = FindViewById<ToggleButton>(Resource.Id.passwordRecoveryCurrentPasswordViewButton)!;
			submitButton = FindViewById<OneClickButton>(Resource.Id.passwordRecoverySubmitButton)!;
			// The password field and its visibility toggle point at each other through Tag.
			// OnShowPasswordClicked and OnPasswordAfterTextChanged find the partner view from the
			// sender this way, and they throw InvalidOperationException if either tag is missing.
			currentPasswordEditText.Tag = currentPasswordImageView;
			currentPasswordImageView.Tag = currentPasswordEditText;
			emailOption = FindViewById<RadioButton>(Resource.Id.passwordRecoverySelectContactEmailRadioButton);
			phoneOption = FindViewById<RadioButton>(Resource.Id.passwordRecoverySelectContactPhoneRadioButton);
			passwordRecoveryEmailEditText = FindViewById<EditText>(Resource.Id.passwordRecoveryEmailEditText)!;
			passwordRecoveryConfirmEmailEditText = FindViewById<EditText>(Resource.Id.passwordRecoveryConfirmEmailEditText)!;
			passwordRecoveryPhoneEditText = FindViewById<EditText>(Resource.Id.passwordRecoveryPhoneEditText)!;
			passwordRecoveryConfirmPhoneEditText = FindViewById<EditText>(Resource.Id.passwordRecoveryConfirmPhoneEditText)!;
			selectContactMethodRatesWarning = FindViewById<ViewType>(Resource.Id.passwordRecoverySelectContactMethodRatesWarningTextView);
			passwordRecoveryPhoneLayout = FindViewById<ViewType>(Resource.Id.passwordRecoveryPhoneLayout);
			passwordRecoveryEmailLayout = FindViewById<ViewType>(Resource.Id.passwordRecoveryEmailLayout);
			errorMessageText = FindViewById<TextView>(Resource.Id.errorMessage);
			recoverySettingsDescriptionText = FindViewById<TextView>(Resource.Id.passwordRecoveryDescription);
			container = FindViewById<ViewType>(Resource.Id.passwordRecoveryContainerLayout);
			contentView = FindViewById<ViewType>(Resource.Id.passwordRecoveryContentLayout);
			contentScroll = FindViewById<ScrollView>(Resource.Id.passwordRecoveryScrollView);
			// Restores the contact saved in OnSaveInstanceState. A non-empty value makes the async
			// PopulateExistingContactInfoText skip its network lookup after the activity is
			// recreated.
			recoveryContact = savedInstanceState?.GetString(StateRecoveryContact) ?? string.Empty;
			// Runs before any handlers are attached in OnResume. It sets the initial layout
			// visibility and submit state from the current radio and text values.
			UpdateUI();
		}

		protected override void OnCacheDataLoaded(Bundle? savedInstanceState) {
			base.OnCacheDataLoaded(savedInstanceState);
			// The async lookup is started without awaiting it, so OnCacheDataLoaded returns before
			// the contact text is filled in.
			PopulateExistingContactInfoText(PanelistProfile!);
		}

		protected override void OnResume() {
			base.OnResume();
			// Every subscription here has a matching removal in OnPause. A handler added here
			// without a removal there would fire once more for each later resume.
			currentPasswordEditText!.AfterTextChanged += OnPasswordAfterTextChanged;
			currentPasswordEditText!.FocusChange += OnEditTextFocusChanged;
			currentPasswordImageView!.Click += OnShowPasswordClicked;
			emailOption!.CheckedChange += OnSelectContactMethodChanged;
			phoneOption!.CheckedChange += OnSelectContactMethodChanged;
			submitButton!.Click += OnSubmitButtonClicked;
			passwordRecoveryEmailEditText!.AfterTextChanged += OnEditTextChanged;
			passwordRecoveryEmailEditText!.FocusChange += OnEditTextFocusChanged;
			passwordRecoveryConfirmEmailEditText!.AfterTextChanged += OnEditTextChanged;
			passwordRecoveryConfirmEmailEditText!.FocusChange += OnEditTextFocusChanged;
			passwordRecoveryPhoneEditText!.AfterTextChanged += OnEditTextChanged;
			passwordRecoveryPhoneEditText!.FocusChange += OnEditTextFocusChanged;
			passwordRecoveryConfirmPhoneEditText!.AfterTextChanged += OnEditTextChanged;
			passwordRecoveryConfirmPhoneEditText!.FocusChange += OnEditTextFocusChanged;
			panelRelationsLink!.Click += OnContactUsClicked;
			container!.LayoutChange += OnRecoveryLayoutChanged;
		}

		protected override void OnPause() {
			base.OnPause();
			HidePassword(currentPasswordImageView!, currentPasswordEditText!);
			currentPasswordEditText!.AfterTextChanged -= OnPasswordAfterTextChanged;
			currentPasswordEditText!.FocusChange -= OnEditTextFocusChanged;
			currentPasswordImageView!.Click -= OnShowPasswordClicked;
			emailOption!.CheckedChange -= OnSelectContactMethodChanged;
			phoneOption!.CheckedChange -= OnSelectContactMethodChanged;
			submitButton!.Click -= OnSubmitButtonClicked;
			passwordRecoveryEmailEditText!.AfterTextChanged -= OnEditTextChanged;
			passwordRecoveryEmailEditText!.FocusChange -= OnEditTextFocusChanged;
			passwordRecoveryConfirmEmailEditText!.AfterTextChanged -= OnEditTextChanged;
			passwordRecoveryConfirmEmailEditText!.FocusChange -= OnEditTextFocusChanged;
			passwordRecoveryPhoneEditText!.AfterTextChanged -= OnEditTextChanged;
			passwordRecoveryPhoneEditText!.FocusChange -= OnEditTextFocusChanged;
			passwordRecoveryConfirmPhoneEditText!.AfterTextChanged -= OnEditTextChanged;
			passwordRecoveryConfirmPhoneEditText!.FocusChange -= OnEditTextFocusChanged;
			panelRelationsLink!.Click -= OnContactUsClicked;
			container!.LayoutChange -= OnRecoveryLayoutChanged;
		}

		protected override void OnSaveInstanceState(Bundle outState) {
			base.OnSaveInstanceState(outState);
			// Only the fetched contact is saved here; text fields and radio selection are not
			// written to the bundle by this method.
			outState.PutString(StateRecoveryContact, recoveryContact);
		}

		// --- Event handlers: UI events ---

		private void OnSelectContactMethodChanged(object? sender, EventArgs args) {
			UpdateUI();
			// Post defers the scroll until after the layout pass has applied UpdateUI's visibility
			// changes, so FullScroll uses the new content height.
			contentScroll!.Post(() => { contentScroll?.FullScroll(FocusSearchDirection.Down); });
		}

		private void OnEditTextFocusChanged(object? sender, ViewType.FocusChangeEventArgs args) {
			if (sender is EditText editText && !args.HasFocus) {
				// Only a loss of focus closes the keyboard; gaining focus and non-EditText senders
				// are ignored.
				InputMgr.HideSoftInputFromWindow(editText.WindowToken, HideSoftInputFlags.None);
			}
		}

		private void OnEditTextChanged(object? sender, EventArgs args) {
			// Any edit clears the last error. Because ShowErrorText disabled submit, this
			// recomputation is what enables it again.
			errorMessageText!.Visibility = ViewStates.Gone;
			UpdatePasswordRecoverySubmitButton();
		}

		// --- Private methods: updating the UI ---

		private void UpdateUI() {
			CheckUIThread();
			errorMessageText!.Visibility = ViewStates.Gone;
			// If both options were checked, email wins. With neither checked, both layouts are
			// hidden and the rates warning keeps its current visibility.
			if (emailOption!.Checked) {
				selectContactMethodRatesWarning!.Visibility = ViewStates.Gone;
				passwordRecoveryEmailLayout!.Visibility = ViewStates.Visible;
				passwordRecoveryPhoneLayout!.Visibility = ViewStates.Gone;
			}
			else if (phoneOption!.Checked) {
				selectContactMethodRatesWarning!.Visibility = ViewStates.Visible;
				passwordRecoveryEmailLayout!.Visibility = ViewStates.Gone;
				passwordRecoveryPhoneLayout!.Visibility = ViewStates.Visible;
			}
			else {
				passwordRecoveryEmailLayout!.Visibility = ViewStates.Gone;
				passwordRecoveryPhoneLayout!.Visibility = ViewStates.Gone;
			}
			UpdatePasswordRecoverySubmitButton();
		}

		private void UpdatePasswordRecoverySubmitButton() {
			CheckUIThread();
			submitButton!.Enabled = !string.IsNullOrEmpty(currentPasswordEditText!.Text) &&
									(emailOption!.Checked && !string.IsNullOrEmpty(passwordRecoveryEmailEditText!.Text) && !string.IsNullOrEmpty(passwordRecoveryConfirmEmailEditText!.Text) ||
									 phoneOption!.Checked && !string.IsNullOrEmpty(passwordRecoveryPhoneEditText!.Text) && !string.IsNullOrEmpty(passwordRecoveryConfirmPhoneEditText!.Text));
			// True only while nothing relevant has been typed: the password is empty and either
			// the selected method's two fields are empty or no method is selected. Fields of the
			// unselected method are ignored, so phone checked with empty phone fields still yields
			// true even if the email fields hold text.
			ExternalNavigationEnabled = string.IsNullOrEmpty(currentPasswordEditText!.Text) &&
										(emailOption!.Checked && string.IsNullOrEmpty(passwordRecoveryEmailEditText!.Text) && string.IsNullOrEmpty(passwordRecoveryConfirmEmailEditText!.Text) ||
										 phoneOption!.Checked && string.IsNullOrEmpty(passwordRecoveryPhoneEditText!.Text) && string.IsNullOrEmpty(passwordRecoveryConfirmPhoneEditText!.Text) ||
										 !phoneOption!.Checked && !emailOption!.Checked);
		}

		// --- Event handlers: Screen-related UI events

		private void OnSubmitButtonClicked(object? sender, EventArgs args) {
			// With no method selected nothing happens; UpdatePasswordRecoverySubmitButton keeps
			// submit disabled in that state anyway.
			if (emailOption!.Checked) {
				// The task is not awaited. The attempt reports its own outcome through the error
				// text, popups or the success toast.
				_ = PasswordRecoveryEmailAttempt();
			}
			else if (phoneOption!.Checked) {
				_ = PasswordRecoveryPhoneAttempt();
			}
		}

		private async Task PasswordRecoveryEmailAttempt() {
			CheckUIThread();
			// Each field loses focus and its keyboard is closed before validation, so an error
			// message or waiting animation is not hidden behind the keyboard.
			passwordRecoveryEmailEditText!.ClearFocus();
			InputMgr.HideSoftInputFromWindow(passwordRecoveryEmailEditText.WindowToken, HideSoftInputFlags.None);
			passwordRecoveryConfirmEmailEditText!.ClearFocus();
			InputMgr.HideSoftInputFromWindow(passwordRecoveryConfirmEmailEditText.WindowToken, HideSoftInputFlags.None);
			currentPasswordEditText!.ClearFocus();
			InputMgr.HideSoftInputFromWindow(currentPasswordEditText.WindowToken, HideSoftInputFlags.None);
			// The password is trimmed here but submit was enabled on untrimmed text. A
			// whitespace-only password such as "   " enables the button and is then rejected with
			// wrong_password.
			string currentPassword = currentPasswordEditText!.Text!.Trim();
			if (string.IsNullOrEmpty(currentPassword)) {
				ShowErrorText(Resource.String.wrong_password);
				return;
			}

			if (string.Equals(passwordRecoveryEmailEditText!.Text, passwordRecoveryConfirmEmailEditText!.Text, StringComparison.OrdinalIgnoreCase)) {
				string email = passwordRecoveryEmailEditText!.Text!.Trim().ToLower(CultureInfo.InvariantCulture);
				if (Common.Utils.IsValidEmailAddress(email)) {
					// The waiting animation starts only after local validation, so validation
					// errors appear without it.
					ShowWaitingAnimation(false, Resource.String.updating);
					try {
						// The lambda receives an ID token and a panel API host name, resolves the
						// recovery-email function URL and posts the trimmed password with the
						// normalized email.
						SetPasswordRecoveryEmailResponse? response = await RefreshTokenAndExecute(async (idToken, panelApiHostName) => {
							HttpClient httpClient = HttpClient;
							string requestUri = await LookupFuncApiUrl(panelApiHostName, AuthUtils.GetPasswordRecoveryEmailUrl);
							return await httpClient.SetPasswordRecoveryEmail(requestUri, idToken, new SetPasswordRecoveryEmailRequest {
								Password = currentPassword,
								Email = email
							});
						});

						HideWaitingAnimation(false);
						// A null response also takes this path. ShowError then gets a null code,
						// matches no case and shows the generic error while the device is online.
						if (response?.StatusCode != HttpStatusCode.OK) {
							ShowError(response?.ErrorCode);
						}
						else if (!IsFinishing && !IsDestroyed) {
							Toast.MakeText(this, Resource.String.password_recovery_toast_success, ToastLength.Short)!.Show();
							Finish();
						}
					}
					catch (SessionExpiredException) {
						HideWaitingAnimation(false);
						ShowSessionExpiredPopup();
					}
				}
				else {
					ShowErrorText(Resource.String.error_please_provide_valid_email);
				}
			}
			else {
				ShowErrorText(Resource.String.error_email_not_match);
			}
		}

		private async Task PasswordRecoveryPhoneAttempt() {
			CheckUIThread();
			passwordRecoveryPhoneEditText!.ClearFocus();
			InputMgr.HideSoftInputFromWindow(passwordRecoveryPhoneEditText.WindowToken, HideSoftInputFlags.None);
			passwordRecoveryConfirmPhoneEditText!.ClearFocus();
			InputMgr.HideSoftInputFromWindow(passwordRecoveryConfirmPhoneEditText.WindowToken, HideSoftInputFlags.None);
			currentPasswordEditText!.ClearFocus();
			InputMgr.HideSoftInputFromWindow(currentPasswordEditText.WindowToken, HideSoftInputFlags.None);
			string currentPassword = currentPasswordEditText!.Text!.Trim();
			if (string.IsNullOrEmpty(currentPassword)) {
				ShowErrorText(Resource.String.wrong_password);
				return;
			}

			// Unlike the email check, this comparison is exact and case-sensitive on untrimmed
			// text, so a trailing space in either field reports a mismatch.
			if (string.Equals(passwordRecoveryPhoneEditText!.Text, passwordRecoveryConfirmPhoneEditText!.Text)) {
				// The number is only trimmed, not otherwise normalized, before validation and
				// sending.
				string number = passwordRecoveryPhoneEditText!.Text!.Trim();
				if (Common.Utils.IsValidPhoneNumber(number)) {
					ShowWaitingAnimation(false, Resource.String.updating);
					try {
						SetPasswordRecoveryPhoneResponse? response = await RefreshTokenAndExecute(async (idToken, panelApiHostName) => {
							HttpClient httpClient = HttpClient;
							string requestUri = await LookupFuncApiUrl(panelApiHostName, AuthUtils.GetPasswordRecoveryPhoneUrl);
							return await httpClient.SetPasswordRecoveryPhone(requestUri, idToken, new SetPasswordRecoveryPhoneRequest {
								Password = currentPassword,
								PhoneNumber = number
							});
						});

						HideWaitingAnimation(false);
						if (response?.StatusCode != HttpStatusCode.OK) {
							ShowError(response?.ErrorCode);
						}
						else if (!IsFinishing && !IsDestroyed) {
							Toast.MakeText(this, Resource.String.password_recovery_toast_success, ToastLength.Short)!.Show();
							Finish();
						}
					}
					catch (SessionExpiredException) {
						HideWaitingAnimation(false);
						ShowSessionExpiredPopup();
					}
				}
				else {
					ShowErrorText(Resource.String.error_invalid_phone_number);
				}
			}
			else {
				ShowErrorText(Resource.String.error_number_not_match);
			}
		}

		/// <summary>
		/// The method waits until the screen is resumed and drops the error if
		/// WaitForResumedStateAsync returns false. Being offline is checked before the code, so it
		/// always reports no network. Code 301 shows panelist_session_inactive, 300 the temporary
		/// network popup, 124 the invalid-password text, and anything else including null the
		/// generic error.
		/// </summary>
		private async Task ShowError(int? errCode) {
			CheckUIThread();
			if (!await WaitForResumedStateAsync()) {
				return;
			}

			if (!NetMonitor.IsConnected) {
				ShowErrorPopup(Resource.String.no_network_connection);
			}
			else {
				switch (errCode) {
					case 301:
						ShowErrorPopup(Resource.String.panelist_session_inactive);
						break;
					case 300:
						ShowTemporaryNetworkErrorPopup();
						break;
					case 124:
						ShowErrorText(Resource.String.error_message_invalid_post_password_account);
						break;
					default:
						ShowErrorText(Resource.String.password_recovery_generic_error);
						break;
				}
			}
		}

		private void ShowErrorText(int strResId) {
			CheckUIThread();
			// Submit stays disabled until the next edit runs UpdatePasswordRecoverySubmitButton
			// again.
			submitButton!.Enabled = false;
			errorMessageText!.SetText(strResId);
			errorMessageText!.Visibility = ViewStates.Visible;
			// The scroll is posted so it runs after the now-visible error text has been laid out.
			contentScroll!.Post(() => contentScroll!.FullScroll(FocusSearchDirection.Down));
		}

		private void OnShowPasswordClicked(object? sender, EventArgs args) {
			// The handler is only valid on the toggle linked in OnCreate; any other sender throws.
			if (!(sender is ToggleButton toggleButton)) {
				throw new InvalidOperationException("Invalid button type: " + sender!.GetType().Name);
			}

			if (!(toggleButton.Tag is EditText editText)) {
				throw new InvalidOperationException("Edit text is expected in the tag of toggle button");
			}

			ShowHidePassword(toggleButton, editText);
		}

		private void OnPasswordAfterTextChanged(object? sender, global::Android.Text.AfterTextChangedEventArgs args) {
			CheckUIThread();
			if (!(sender is EditText editText)) {
				throw new InvalidOperationException("Invalid edit text type: " + sender!.GetType().Name);
			}

			if (!(editText.Tag is ToggleButton toggleButton)) {
				throw new InvalidOperationException("toggle button is expected in the tag of edit text");
			}

			// Invisible rather than Gone keeps the toggle's space reserved, so the field does not
			// shift when the first character is typed or the last is deleted.
			toggleButton.Visibility = editText.Text!.Length > 0 ? ViewStates.Visible : ViewStates.Invisible;
			errorMessageText!.Visibility = ViewStates.Gone;
			UpdatePasswordRecoverySubmitButton();
		}

		private async Task PopulateExistingContactInfoText(ReadOnlyPanelistProfile? profile) {
			CheckUIThread();
			// A contact already known from saved state is shown directly, with no lookup or
			// animation.
			if (!string.IsNullOrEmpty(recoveryContact)) {
				PopulateExistingContactInfoText(recoveryContact);
				return;
			}

			ShowWaitingAnimation(false, Resource.String.loading);
			// Two identifiers are used: userName, derived from the profile, is sent as PanelistId
			// in the request. panelistId, taken from the intent extra or else the app owner's
			// profile, only drives the environment lookup.
			string userName = await GetPanelistIdUserName(profile!.PanelistId);
			string panelistId = Intent.GetStringExtra("ExtraUserNameId") ?? AppOwnerProfile?.PanelistId!;
			(EnvironmentLookupResponse? panelLookupResponse, Uri? apiUrl) = await LookupAuthApiUrl(panelistId, AuthUtils.GetValidateUserUrl);
			// When the lookup gives no API URL, the lookup's own response is used, so its status
			// and error codes drive the branches below. Otherwise ValidateUser is called with the
			// meter serial uppercased invariantly and the environment returned by the lookup.
			PanelHttpResponse<object>? response =
				apiUrl == null ?
					panelLookupResponse?.CastBody<object>() :
					(await HttpClient.ValidateUser(apiUrl.ToString(),
												   new ValidateUserRequest {PanelistId = userName,
																			MeterSerial = profile!.MeterSerial?.ToUpperInvariant(),
																			Environment = panelLookupResponse?.Body?.Environment},
												   CancellationToken.None))?.CastBody<object>();
			// The animation is hidden before waiting for the resumed state, so it does not stay up
			// while the screen is paused.
			HideWaitingAnimation(false);
			// If the screen never resumes, the result is dropped and recoveryContact keeps its
			// previous value.
			if (await WaitForResumedStateAsync()) {
				if (response?.StatusCode == HttpStatusCode.OK && response.Body is ValidateUserResponseData validateUserResponse) {
					ContactMethod contactMethod = validateUserResponse.PreferredContactMethod;
					
					// The stored contact is what OnSaveInstanceState persists. A preferred method
					// other than Email or Phone yields an empty string, which is shown as no
					// recovery contact.
					recoveryContact = contactMethod switch {
						ContactMethod.Email => validateUserResponse.SelectedEmail!,
						ContactMethod.Phone => validateUserResponse.SelectedPhone!,
						_ => string.Empty
					};
					PopulateExistingContactInfoText(recoveryContact);
				}
				else if (response?.ErrorCode == 190 || response?.ErrorCode == 192) {
					PopulateExistingContactInfoText(string.Empty);
				}
				else if (response?.ErrorCode == 301) {
					ShowErrorPopup(Resource.String.panelist_session_inactive);
				}
				else if (!NetMonitor.IsConnected) {
					ShowErrorPopup(Resource.String.no_network_connection);
				}
				else if (response?.InnerResponse != null && response.InnerResponse.StatusCode != HttpStatusCode.OK) {
					ShowErrorPopup(Resource.String.sign_up_with_panel_via_site_url);
				}
				else {
					ShowTemporaryNetworkErrorPopup();
				}
			}
		}

		private void PopulateExistingContactInfoText(string contact) {
			CheckUIThread();
			// An empty contact shows only the no_recovery_contact text. Otherwise the formatted
			// contact line comes first, then a blank line, then the same no_recovery_contact text.
			recoverySettingsDescriptionText!.Text = string.IsNullOrEmpty(contact) ? GetString(Resource.String.no_recovery_contact) : new StringBuilder()
				.AppendLine(GetString(Resource.String.recovery_contact, contact))
				.AppendLine()
				.Append(GetString(Resource.String.no_recovery_contact))
				.ToString();
		}

		/// <summary>
		/// Keeps the content's bottom margin in step with changes in the container's height and
		/// clamps it to between zero and minus the submit area.
		/// </summary>
		private void OnRecoveryLayoutChanged(object? sender, ViewType.LayoutChangeEventArgs args) {
			CheckUIThread();
			// Views whose layout parameters carry no margins are left untouched.
			if (!(contentView!.LayoutParameters is ViewGroup.MarginLayoutParams layoutParams)) {
				return;
			}

			// Rearranged, this is (Bottom - Top) - (OldBottom - OldTop), the change in container
			// height; it is negative when the container shrinks.
			int deltaH = args.Bottom + args.OldTop - args.OldBottom - args.Top;
			int newMarginValue = layoutParams.BottomMargin + deltaH;
			if (newMarginValue > 0) {
				newMarginValue = 0;
			}
			else {
				// The lower bound is the button height plus twice the btn_font_size dimension.
				// Example: a 120 px button and a 16 px dimension give -152, so a 300 px shrink
				// from margin 0 (-300) is clamped to -152. A later 300 px growth gives -152 + 300
				// = 148, which is clamped back to 0.
				int minMargin = -submitButton!.Height - Convert.ToInt32(2 * submitButton.Resources.GetDimension(Resource.Dimension.btn_font_size));
				if (newMarginValue < minMargin) {
					newMarginValue = minMargin;
				}
			}

			// RequestLayout is skipped when the margin is unchanged. This ends the cycle of
			// relayout and layout-change events once the margin settles.
			if (newMarginValue != layoutParams.BottomMargin) {
				layoutParams.SetMargins(0, 0, 0, newMarginValue);
				contentView.RequestLayout();
			}
		}
	}
}

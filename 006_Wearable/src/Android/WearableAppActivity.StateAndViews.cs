/*
 * Saves and restores the activity's state, sets up the content view and toolbar, guards activity
 * starts, and builds the app's popups, such as session expired, connection errors, app update and
 * password limit. The popup dialogs, their ids and their link spans are shared fields.
 * OnSaveInstanceState writes them into the bundle, and OnErrorPopupOkClicked clears them once OK
 * is pressed. A language change follows one path: OnLanguageChanged, then
 * RecreateForUiConfigChange, which packs the state with CopyInstanceState and swaps in a new
 * instance through StartActivityAndFinish. Most methods first call CheckUIThread, since they touch
 * views and dialogs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Threading;

using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using Android.Widget;

using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content;
using AndroidX.Core.Content.PM;

using Firebase.RemoteConfig;

using Google.Android.Material.BottomNavigation;

using Caltavia.Android;
using Caltavia.Common;

using Wearable.Common;
using static Wearable.Common.Settings;

using Utils.Android;
using Utils.Common;

namespace Wearable.Android
{
    public abstract partial class WearableAppActivity : CaltaviaAppActivity<WearableApp>
    {
        /// <summary>
        /// Applies the new language through the application object and records the change in the UI
        /// trace log. It then rebuilds the activity so its views use the new strings. When the
        /// activity is not resumed, no rebuild is started here.
        /// </summary>
        async Task OnLanguageChanged(Language lang)
        {
            CheckUIThread();

            await (ApplicationContext as WearableApp).SetLanguage(lang);
            TraceLogDB.AddUITrace(UIScreenId, CaltaviaAppTrace.ScreenEvent.Config, $@"lang: {lang.GetStringAttributeValue()}");

            // The rebuild is limited to the resumed state, so a paused or stopped activity does
            // not start its own replacement.
            if (IsResumed)
                RecreateForUiConfigChange();
        }

        /// <summary>
        /// Writes popup visibility, popup ids, echo call results and the login destination into the
        /// bundle, so a recreated activity can bring back the same state. Logged-in state is added
        /// last through OnSaveInstanceStateLoggedIn.
        /// </summary>
        protected override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);

            // The Handle check skips a dialog whose Java peer is already released, so IsShowing is
            // read only on a live dialog.
            outState.PutBoolean(
                SessionExpiredPopupShownState,
                (sessionExpiredPopup != null && sessionExpiredPopup.Handle != IntPtr.Zero && sessionExpiredPopup.IsShowing) == true);

            // putIntegerArrayList() will fail if value to be inserted is null, so need to be checked first
            if (this.Intent.HasExtra("ExtraSignInEchoCallsResult"))
                outState.PutIntegerArrayList(
                    EchoCallsResultState,
                    this.Intent.GetIntegerArrayListExtra("ExtraSignInEchoCallsResult"));

            // Bundle has no Guid type, so each popup id is stored as its byte array form.
            outState.PutByteArray(CantConnectToServerPopupIdState, this.cantConnectToServerPopupId.ToByteArray());
            outState.PutByteArray(TempNetworkErrorPopupIdState, this.tempNetworkErrorPopupId.ToByteArray());

            outState.PutBoolean(
                StateUnsupportedDevicePopupShown,
                unsupportedDevicePopup != null && unsupportedDevicePopup.Handle != IntPtr.Zero && unsupportedDevicePopup.IsShowing == true);

            if (this.Intent.HasExtra("ExtraLoginDestinationScreen"))
            {
                outState.PutString(StateLoginDestinationActivity, Intent.GetStringExtra("ExtraLoginDestinationScreen"));
            }

            // The logged-in part is written after the shared keys, and only for logged-in
            // activities.
            if (this.IsLoggedIn)
                this.OnSaveInstanceStateLoggedIn(outState);
        }

        /// <summary>
        /// Only the logged-in part is restored here, after the base class has restored the view
        /// hierarchy.
        /// </summary>
        protected override void OnRestoreInstanceState(Bundle savedInstanceState)
        {
            base.OnRestoreInstanceState(savedInstanceState);

            if (this.IsLoggedIn)
                this.OnRestoreInstanceStateLoggedIn(savedInstanceState);
        }

        /// <summary>
        /// Runs the regular save path into a bundle the caller supplies, outside the normal
        /// lifecycle. RecreateForUiConfigChange uses it to carry state to the replacement activity
        /// inside an intent extra.
        /// </summary>
        protected virtual Bundle CopyInstanceState(Bundle outState)
        {
            CheckUIThread();

            this.OnSaveInstanceState(outState);
            return outState;
        }

        /// <summary>
        /// Counterpart that feeds a copied bundle through the regular restore path, including the
        /// logged-in part.
        /// </summary>
        protected virtual void ApplyInstanceStateCopy(Bundle state)
        {
            CheckUIThread();

            this.OnRestoreInstanceState(state);
        }

        /// <summary>
        /// Resolves the string resource ids and hands off to the string-based overload. A title id
        /// of 0 means no title and is passed on as null.
        /// </summary>
        protected internal void ShowWaitingAnimation(bool cancelable = false, int messageResId = Resource.String.common_loadingMessage, int titleResId = 0) =>
            this.ShowWaitingAnimation(
                cancelable,
                GetString(messageResId),
                titleResId == 0 ? null : GetString(titleResId));

        /// <summary>
        /// The waiting popup is reference counted. Each hide lowers the count by one, and only the
        /// call that reaches zero dismisses the popup; forceHide drops the count straight to zero.
        /// With a count of 2, the first call leaves 1 and the popup stays, and the second reaches
        /// 0. Calls with no popup or a count already at 0 do nothing, so the count never goes below
        /// zero.
        /// </summary>
        protected internal void HideWaitingAnimation(bool forceHide = false)
        {
            CheckUIThread();

            if (waitingPopup != null && waitingPopupRefCount > 0)
            {
                waitingPopupRefCount = forceHide ? 0 : --waitingPopupRefCount;
                TraceLogDB.AddUITraceAsync(UIScreenId, CaltaviaAppTrace.ScreenEvent.Config, $@"hide wait: count={waitingPopupRefCount}");
                // The dismissal task is started but not awaited, so this method returns before the
                // popup actually closes.
                if (waitingPopupRefCount == 0)
                    HideWaitingPopupOnResumeIf();
            }
        }

        /// <summary>
        /// Defers the dismissal until WaitForResumedStateAsync reports the resumed state; if it
        /// reports false, the popup is left as it is. The count is read again after the wait
        /// because it may have changed in the meantime, and a nonzero count keeps the popup up.
        /// </summary>
        private async Task HideWaitingPopupOnResumeIf()
        {
            CheckUIThread();

            if (await WaitForResumedStateAsync())
                if (waitingPopupRefCount == 0)
                    waitingPopup.Dismiss();
        }

        /// <summary>
        /// After the base class installs the layout, SetupContentView binds the toolbar and bottom
        /// navigation. The theme is then taken from the configuration's night bits: NightYes gives
        /// Dark, while NightNo and an undefined value give Light.
        /// </summary>
        public override void SetContentView(int layoutResID)
        {
            CheckUIThread();

            base.SetContentView(layoutResID);
            SetupContentView();
            currentColorTheme = (Resources.Configuration.UiMode & global::Android.Content.Res.UiMode.NightMask) switch
            {
                UiMode.NightNo => ColorThemePreference.Light,
                UiMode.NightYes => ColorThemePreference.Dark,
                _ => ColorThemePreference.Light
            };
        }

        /// <summary>
        /// Same steps as the resource-id overload, for a view that is already built.
        /// </summary>
        public override void SetContentView(View view)
        {
            CheckUIThread();

            base.SetContentView(view);
            SetupContentView();
            currentColorTheme = (Resources.Configuration.UiMode & global::Android.Content.Res.UiMode.NightMask) switch
            {
                UiMode.NightNo => ColorThemePreference.Light,
                UiMode.NightYes => ColorThemePreference.Dark,
                _ => ColorThemePreference.Light
            };
        }

        /// <summary>
        /// Inflates the layout with the light-mode inflater and installs it. The theme field is set
        /// to Light after SetContentView, because that call would leave Dark on a device in night
        /// mode. On API 21 and above the status bar gets the setup color, which needs
        /// DrawsSystemBarBackgrounds set first.
        /// </summary>
        protected void SetContentViewLightMode(int layoutResID)
        {
            CheckUIThread();

            View contentView = this.LightModeLayoutInflater.Inflate(layoutResID, null, false);
            this.SetContentView(contentView);
            currentColorTheme = ColorThemePreference.Light;
            if ((int)global::Android.OS.Build.VERSION.SdkInt >= 21)
            {
                this.Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
                this.Window.SetStatusBarColor(new global::Android.Graphics.Color(ContextCompat.GetColor(this, Resource.Color.setup_nav_line)));
            }
        }

        /// <summary>
        /// Until preferences setup is completed, screens use the light variant; afterwards they
        /// follow the system theme.
        /// </summary>
        protected void SetContentViewLightModeIfPrefs(int layoutResID)
        {
            CheckUIThread();

            if (PreferencesSetupCompleted)
                this.SetContentView(layoutResID);
            else
                this.SetContentViewLightMode(layoutResID);
        }

        /// <summary>
        /// Binds the toolbar if the layout has one and enables the Up button. The title comes from
        /// the Label of the class's ActivityAttribute, looked up as a string resource name.
        /// </summary>
        private void SetupContentView()
        {
            CheckUIThread();

            ActionBar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            if (ActionBar != null)
            {
                SetSupportActionBar(ActionBar);
                SupportActionBar.SetDisplayHomeAsUpEnabled(true);
                SupportActionBar.SetHomeButtonEnabled(true);

                var attrList = GetType().GetCustomAttributes(true);
                // First throws InvalidOperationException when the class has no ActivityAttribute,
                // so an activity whose layout has a toolbar must declare one.
                var activityAttr = attrList.First(attr => attr is ActivityAttribute) as ActivityAttribute;
                if (!string.IsNullOrEmpty(activityAttr.Label))
                {
                    // GetIdentifier returns 0 when no string resource has that name.
                    var labelId = Resources.GetIdentifier(activityAttr.Label, "string", this.PackageName);
                    SetActionBarTitle(labelId);
                }
            }

            // NavigationBar is null for layouts without a bottom navigation view.
            NavigationBar = FindViewById<BottomNavigationView>(Resource.Id.navigation);
        }

        protected void SetActionBarTitle(int titleResId)
        {
            CheckUIThread();

            var titleView = FindViewById<TextView>(Resource.Id.toolbar_title);
            base.SetActionBarTitle(titleView, titleResId);
        }

        /// <summary>
        /// The toolbar's Up button is routed to the back action, so Up and Back behave the same.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case global::Android.Resource.Id.Home:
                    this.OnBackPressed();
                    return true;
            }
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// The OK button has an empty handler, so pressing it only closes the popup.
        /// </summary>
        protected internal void ShowNotImplementedPopup()
        {
            CheckUIThread();

            var popup = new WearableAlertBuilder(this)
                .SetCancelable(false)
                .SetMessage(Resource.String.message_not_implemented)
                .SetPositiveButton(
                    Resource.String.button_ok,
                    delegate { }
                )
                .Create();
            popup.SetCanceledOnTouchOutside(false);
            this.ShowPopup(popup, DefaultPopupShowPriority);
        }

        /// <summary>
        /// After the tokens are stored, the wear reminder alarm is set up again so it matches the
        /// new sign-in state. Nothing happens when the application context is not a WearableApp.
        /// </summary>
        protected async Task SaveTokens(string userName, string idToken, string accessToken, string refreshToken, long expiresInSec, bool rememberMe)
        {
            CheckUIThread();

            var app = this.ApplicationContext as WearableApp;
            if (app != null)
            {
                await app.SaveTokens(userName, idToken, accessToken, refreshToken, expiresInSec, rememberMe);
                await app.SetupWearReminderAlarm();
            }
        }

        /// <summary>
        /// Same pattern as SaveTokens: the alarm is set up again after the tokens are removed.
        /// </summary>
        protected async Task DeleteTokens(bool deleteUserName = false)
        {
            CheckUIThread();

            var app = this.ApplicationContext as WearableApp;
            if (app != null)
            {
                await app.DeleteTokens(deleteUserName);
                await app.SetupWearReminderAlarm();
            }
        }

        /// <summary>
        /// Reads the user name from the second account returned for the service, because of
        /// Skip(1). It gives an empty string when fewer than two accounts exist or the context is
        /// not a WearableApp.
        /// </summary>
        protected async Task<string> GetLogin()
        {
            CheckUIThread();

            var app = this.ApplicationContext as WearableApp;
            var acc = app != null ? (await app.FindAccountsForService()).Skip(1).FirstOrDefault() : null;
            return acc?.Username ?? string.Empty;
        }

        /// <summary>
        /// Returns false only when that account's remember-me property parses as false. No account,
        /// a missing property or an unparsable value all give true. With no account, the left side
        /// of || is true. With "False", both sides are false and remember is false. With "True",
        /// the left side is false, but | remember makes the result true.
        /// </summary>
        protected async Task<bool> IsLoginRemembered()
        {
            CheckUIThread();

            var app = this.ApplicationContext as WearableApp;
            var acc = app != null ? (await app.FindAccountsForService()).Skip(1).FirstOrDefault() : null;
            var remember = false;
            return (!(acc != null && acc.Properties.TryGetValue(WearableApp.AccountServicePropertyRememberMe, out string rememberStr)) || !Boolean.TryParse(rememberStr, out remember)) | remember;
        }

        /// <summary>
        /// Sealed, so derived activities cannot replace the app's own dialog builder.
        /// </summary>
        protected sealed override global::Android.App.AlertDialog.Builder NewAlertDialogBuilder()
        {
            return new WearableAlertBuilder(this);
        }

        /// <summary>
        /// Runs positiveAction for non-admin users. For admins it shows the not-allowed error and
        /// then runs negativeAction if one is given. T must match the concrete type of this
        /// activity; otherwise InvalidOperationException is thrown before the admin check.
        /// </summary>
        protected void DisallowForAdmin<T>(Action<T> positiveAction, Action<T> negativeAction = null)
            where T : WearableAppActivity
        {
            CheckUIThread();

            var actT = this as T;
            if (actT == null)
                throw new InvalidOperationException();

            if (IsLoggedInAsAdmin)
            {
                this.ShowErrorPopup(Resource.String.error_operation_not_allowed_for_admin_user);
                if (negativeAction != null)
                    negativeAction(actT);
            }
            else
                positiveAction(actT);
        }

        /// <summary>
        /// Async form of DisallowForAdmin with the same rules. The chosen action is awaited, and
        /// for admins the error popup is shown before the negative action starts.
        /// </summary>
        protected async Task DisallowForAdminAsync<T>(Func<T, Task> positiveAction, Func<T, Task> negativeAction = null)
            where T : WearableAppActivity
        {
            CheckUIThread();

            var act = this as T;
            if (act == null)
                throw new InvalidOperationException();

            if (IsLoggedInAsAdmin)
            {
                this.ShowErrorPopup(Resource.String.error_operation_not_allowed_for_admin_user);
                if (negativeAction != null)
                    await negativeAction(act);
            }
            else
                await positiveAction(act);
        }

        /// <summary>
        /// Adapter that lets the same handler serve an EventHandler and a single-argument callback.
        /// </summary>
        protected void OnTosLinkClicked(object sender, EventArgs a) => OnTosLinkClicked(sender);
        /// <summary>
        /// Opens the terms of service for the current language. Only English and Spanish have URLs,
        /// and any other language throws NotSupportedException. Because the method is async void,
        /// that exception does not return to the caller.
        /// </summary>
        protected async void OnTosLinkClicked(object _)
        {
            var lang = await GetLanguage();
            Uri tosUrl = lang switch {
                Language.English => Auth.TermsOfServiceEnUrl,
                Language.Spanish => Auth.TermsOfServiceEsUrl,
                _ => throw new NotSupportedException()
            };

            OpenDefaultBrowser(tosUrl.ToString());
        }

        protected void OnPrivacyLinkClicked(object sender, EventArgs a) => OnPrivacyLinkClicked(sender);
        /// <summary>
        /// Same language mapping as the terms link, for the privacy policy.
        /// </summary>
        protected async void OnPrivacyLinkClicked(object _)
        {
            var lang = await GetLanguage();
            Uri privacyUrl = lang switch {
                Language.English => Auth.PrivacyPolicyEnUrl,
                Language.Spanish => Auth.PrivacyPolicyEsUrl,
                _ => throw new NotSupportedException()
            };

            OpenDefaultBrowser(privacyUrl.ToString());
        }

        protected bool CheckPlayServicesAvailability() => 
            (ApplicationContext as WearableApp).CheckPlayServicesAvailability();

        /// <summary>
        /// Dismisses a still-live previous dialog before building a new one, so the field tracks a
        /// single session-expired popup. The popup cannot be cancelled, so OK is the only way to
        /// close it.
        /// </summary>
        protected void ShowSessionExpiredPopup()
        {
            CheckUIThread();

            if (sessionExpiredPopup != null && sessionExpiredPopup.Handle != IntPtr.Zero)
                sessionExpiredPopup.Dismiss();

            sessionExpiredPopup = this.NewAlertDialogBuilder()
                .SetCancelable(false)
                .SetMessage(Resource.String.session_expired)
                .SetPositiveButton(
                    Resource.String.button_ok,
                    delegate (object senderAlert, DialogClickEventArgs args) {
                        OnSessionExpiredPopupConfirmed();
                    }
                )
                .Create();
            sessionExpiredPopup.SetCanceledOnTouchOutside(false);
            this.ShowPopup(sessionExpiredPopup, DefaultPopupShowPriority);
        }

        /// <summary>
        /// Further handling happens only for logged-in activities; otherwise confirming just closes
        /// the popup.
        /// </summary>
        protected virtual void OnSessionExpiredPopupConfirmed()
        {
            CheckUIThread();

            if (this.IsLoggedIn)
                OnSessionExpiredPopupConfirmedLoggedIn();
        }

        /// <summary>
        /// Wraps the base context with the app's language before the activity uses it, so resources
        /// resolve in the chosen language.
        /// </summary>
        protected sealed override void AttachBaseContext(Context @base) =>
            base.AttachBaseContext(WearableApp.WrapLanguage(@base));

        /// <summary>
        /// Replaces the override with the base context's configuration, which includes the wrapped
        /// language, but keeps the requested uiMode. A night-mode override therefore still applies
        /// without losing the language set in AttachBaseContext. A null override is passed through
        /// unchanged.
        /// </summary>
        public override void ApplyOverrideConfiguration(global::Android.Content.Res.Configuration overrideConfiguration)
        {
            if (overrideConfiguration != null)
            {
                var uiMode = overrideConfiguration.UiMode;
                overrideConfiguration.SetTo(this.BaseContext.Resources.Configuration);
                overrideConfiguration.UiMode = uiMode;
            }

            base.ApplyOverrideConfiguration(overrideConfiguration);
        }

        protected void ShowHidePassword(ToggleButton tg, EditText pskEdit) =>
            this.ShowHidePassword(tg, pskEdit, 2131952363);

        protected void HidePassword(ToggleButton tg, EditText pskEdit) =>
            this.HidePassword(tg, pskEdit, 2131952363);

        protected virtual void CallPanelRelationsTeam() => CallPanelRelationsTeamLoggedIn();

        /// <summary>
        /// Shows a waiting popup while the phone number is looked up, then opens the dialer. If the
        /// lookup throws, the exception propagates after the popup is hidden, and no dialer is
        /// opened.
        /// </summary>
        protected async Task LookupPrsPhoneNumberAndCall(string userNameId)
        {
            CheckUIThread();

            var app = ApplicationContext as WearableApp;
            if (app == null)
                return;

            ShowWaitingAnimation(false, Resource.String.pleasewait_loading_phone_number);
            string tel;
            try
            {
                tel = await app.LookupPrsPhoneNumber(userNameId);
            }
            finally
            {
                // The waiting animation is hidden even if the lookup throws.
                HideWaitingAnimation();
            }

            // ActionDial opens the dialer with the number filled in; the user still has to place
            // the call.
            var intent = new Intent(Intent.ActionDial).SetData(global::Android.Net.Uri.Parse($@"tel:{tel}"));
            try
            {
                // A device without a dialer app raises ActivityNotFoundException, which is shown
                // as an error popup.
                this.StartExternalActivityForResult(intent, 5003);
            }
            catch (ActivityNotFoundException)
            {
                Log.Error("Cannot find dialer application to contact by phone");
                this.ShowErrorPopup(Resource.String.dialerapp_not_found);
            }
        }

        /// <summary>
        /// Same handling as the dialer: a missing browser app gives an error popup instead of an
        /// exception.
        /// </summary>
        protected void OpenDefaultBrowser(string uri)
        {
            CheckUIThread();

            try
            {
                this.StartExternalActivity(new Intent(Intent.ActionView, global::Android.Net.Uri.Parse(uri)));
            }
            catch (ActivityNotFoundException)
            {
                Log.Error("Cannot find browser application");
                this.ShowErrorPopup(Resource.String.browserapp_not_found);
            }
        }

        /// <summary>
        /// Starts the next activity and finishes this one. This happens only when this activity is
        /// neither finishing nor destroyed and the database is valid; otherwise the call does
        /// nothing. Because base.StartActivity is called directly, no ExtraReturnIntent is added
        /// here.
        /// </summary>
        public void StartActivityAndFinish(Intent intent)
        {
            // to reject attempt to start another activity 
            // while this activity is being discarded
            if (!this.IsFinishing && !this.IsDestroyed && DatabaseState == WearableApp.DatabaseIntegrityState.Valid)
            {
                // SingleTop is left out for recreation intents, which target this same class. With
                // SingleTop, the intent could go to the existing top instance instead of creating
                // a new one.
                if (!intent.HasExtra("ExtraCopyInstanceState"))
                    intent.AddFlags(ActivityFlags.SingleTop);
                base.StartActivity(intent);
                this.Finish();
            }
        }

        /// <summary>
        /// Same guard as StartActivityAndFinish. Each started activity also receives the intent
        /// from GetCacheRecoveryFailReturnIntent as ExtraReturnIntent.
        /// </summary>
        public override void StartActivity(Intent intent)
        {
            // to reject attempt to start another activity 
            // while this activity is being discarded
            if (!this.IsFinishing && !this.IsDestroyed && DatabaseState == WearableApp.DatabaseIntegrityState.Valid)
            {
                if (!intent.HasExtra("ExtraCopyInstanceState"))
                    intent.AddFlags(ActivityFlags.SingleTop);
                intent.PutExtra("ExtraReturnIntent", this.GetCacheRecoveryFailReturnIntent());
                base.StartActivity(intent);
            }
        }
        /// <summary>
        /// Launcher variant with the same guard, SingleTop rule and return intent.
        /// </summary>
        public override void StartActivity(CaltaviaAppActivity<WearableApp>.IActivityLauncher launcher, Intent intent)
        {
            // to reject attempt to start another activity 
            // while this activity is being discarded
            if (!this.IsFinishing && !this.IsDestroyed && DatabaseState == WearableApp.DatabaseIntegrityState.Valid)
            {
                if (!intent.HasExtra("ExtraCopyInstanceState"))
                    intent.AddFlags(ActivityFlags.SingleTop);
                intent.PutExtra("ExtraReturnIntent", this.GetCacheRecoveryFailReturnIntent());
                base.StartActivity(launcher, intent);
            }
        }

        /// <summary>
        /// Same guard, but SingleTop is always added here, with no exception for recreation
        /// intents.
        /// </summary>
        public override void StartActivityForResult(Intent intent, int requestCode)
        {
            // to reject attempt to start another activity 
            // while this activity is being discarded
            if (!this.IsFinishing && !this.IsDestroyed && DatabaseState == WearableApp.DatabaseIntegrityState.Valid)
            {
                base.StartActivityForResult(intent.PutExtra("ExtraReturnIntent", this.GetCacheRecoveryFailReturnIntent()).AddFlags(ActivityFlags.SingleTop), requestCode);
            }
        }

        /// <summary>
        /// Rebuilds the activity in place. The current state is copied into the intent and the new
        /// instance replaces this one. NoAnimation and OverridePendingTransition(0, 0) hide the
        /// swap, and ForwardResult passes any pending result target on to the new instance.
        /// </summary>
        void RecreateForUiConfigChange()
        {
            CheckUIThread();

            this.StartActivityAndFinish(
                new Intent(this, this.GetType())
                    .PutExtra(
                        "ExtraCopyInstanceState",
                        CopyInstanceState(new Bundle()))
                    .AddFlags(ActivityFlags.NoAnimation)
                    .AddFlags(ActivityFlags.ForwardResult));
            this.OverridePendingTransition(0, 0);
        }

        /// <summary>
        /// Reuses the id while one is set, so repeated calls before OK is pressed return the same
        /// id. A new Guid is made only after OnErrorPopupOkClicked has reset the field. Any earlier
        /// live dialog is dismissed, so one popup of this kind is shown at a time.
        /// </summary>
        protected Guid ShowCantConnectToServerPopup()
        {
            CheckUIThread();

            if (cantConnectToServerPopupId == Guid.Empty)
                cantConnectToServerPopupId = Guid.NewGuid();

            if (cantConnectToServerPopup != null && cantConnectToServerPopup.Handle != IntPtr.Zero)
                cantConnectToServerPopup.Dismiss();

            cantConnectToServerPopup = new WearableAlertBuilder(this)
                .SetMessageWithLinks(
                    Resource.String.cant_connect_to_server,
                    out ClickableTextSpan[] links,
                    Resource.String.cant_connect_to_server_contact_us)
                .SetCancelable(false)
                .SetPositiveButton(
                    Resource.String.button_ok,
                    delegate {
                        OnErrorPopupOkClicked(cantConnectToServerPopupId, string.Empty);
                    }
                )
                .Create();
            cantConnectToServerPopup.SetCanceledOnTouchOutside(false);

            // Link event should cleared
            if (cantConnectToServerPopupContactUsLink != null)
                cantConnectToServerPopupContactUsLink.Click -= OnContactUsClicked;

            // links[0] is the span for the contact-us text passed to SetMessageWithLinks. The
            // handler is removed from the previous span before this point, so a replaced popup
            // stops calling it. It is attached only while the activity is resumed.
            cantConnectToServerPopupContactUsLink = links[0];
            if (IsResumed)
                cantConnectToServerPopupContactUsLink.Click += OnContactUsClicked;

            ShowPopup(cantConnectToServerPopup, DefaultPopupShowPriority);

            return cantConnectToServerPopupId;
        }

        /// <summary>
        /// Same pattern as ShowCantConnectToServerPopup, using its own id, dialog and link fields.
        /// </summary>
        protected Guid ShowTemporaryNetworkErrorPopup()
        {
            CheckUIThread();

            if (tempNetworkErrorPopupId == Guid.Empty)
                tempNetworkErrorPopupId = Guid.NewGuid();

            if (tempNetworkErrorPopup != null && tempNetworkErrorPopup.Handle != IntPtr.Zero)
                tempNetworkErrorPopup.Dismiss();

            ClickableTextSpan[] links;
            tempNetworkErrorPopup = new WearableAlertBuilder(this)
                    .SetMessageWithLinks(
                        Resource.String.temp_network_error,
                        out links,
                        Resource.String.temp_network_error_contact_us)
                    .SetCancelable(false)
                    .SetPositiveButton(
                        Resource.String.button_ok,
                        delegate {
                            OnErrorPopupOkClicked(tempNetworkErrorPopupId, string.Empty);
                        }
                    )
                    .Create();
            tempNetworkErrorPopup.SetCanceledOnTouchOutside(false);

            if (tempNetworkErrorPopupLink != null)
                tempNetworkErrorPopupLink.Click -= this.OnContactUsClicked;

            tempNetworkErrorPopupLink = links[0];
            if (IsResumed)
                tempNetworkErrorPopupLink.Click += this.OnContactUsClicked;

            ShowPopup(tempNetworkErrorPopup, DefaultPopupShowPriority);

            return tempNetworkErrorPopupId;
        }

        /// <summary>
        /// After the base and logged-in handling, clears the popup the id belongs to. This resets
        /// its id to Guid.Empty so the next show gets a fresh one, and detaches its link handler.
        /// </summary>
        protected override void OnErrorPopupOkClicked(Guid popupId, string errorMessage)
        {
            base.OnErrorPopupOkClicked(popupId, errorMessage);
            this.OnErrorPopupOkLoggedInClicked(popupId, errorMessage);

            if (popupId == cantConnectToServerPopupId)
            {
                cantConnectToServerPopupId = Guid.Empty;
                cantConnectToServerPopup = null;
                if (cantConnectToServerPopupContactUsLink != null)
                {
                    // Link event should cleared
                    cantConnectToServerPopupContactUsLink.Click -= OnContactUsClicked;
                    cantConnectToServerPopupContactUsLink = null;
                }
            }
            else if (popupId == tempNetworkErrorPopupId)
            {
                tempNetworkErrorPopupId = Guid.Empty;
                tempNetworkErrorPopup = null;
                if (tempNetworkErrorPopupLink != null)
                {
                    tempNetworkErrorPopupLink.Click -= OnContactUsClicked;
                    tempNetworkErrorPopupLink = null;
                }
            }
        }

        protected void OnContactUsClicked(object _1, EventArgs _2) => CallPanelRelationsTeam();

        /// <summary>
        /// Appends the inner response's status code to a list kept in this activity's intent, which
        /// OnSaveInstanceState also writes to the bundle. A response with no status code adds a
        /// null entry, and a null response or inner response adds nothing. For example, a call
        /// returning 200 followed by one with no code leaves [200, null].
        /// </summary>
        protected void AddEchoCallResultExtra(NestingHttpResponse response)
        {
            CheckUIThread();

            if (response?.InnerResponse != null)
            {
                var results = this.Intent.GetIntegerArrayListExtra("ExtraSignInEchoCallsResult") ?? new List<Java.Lang.Integer>();
                results.Add(
                    response.InnerResponse.StatusCode.HasValue 
                        ? new Java.Lang.Integer(Convert.ToInt32(response.InnerResponse.StatusCode.Value)) 
                        : default
                );
                this.Intent.PutIntegerArrayListExtra("ExtraSignInEchoCallsResult", results);
            }
        }

        protected void SetRealDateTimeProviderFromHttpResponseIf(NestingHttpResponse response) => 
            (this.ApplicationContext as WearableApp)?.SetRealDateTimeProviderFromHttpResponseIf(response);

        /// <summary>
        /// Skipped when the activity is already destroyed or finishing.
        /// </summary>
        public override void FinishAffinity()
        {
            if (!this.IsDestroyed && !this.IsFinishing)
                base.FinishAffinity();
        }

        /// <summary>
        /// Fetches and activates remote config, then compares the remote latest version code with
        /// the installed one. A cancelled fetch chain maps to CheckCancelled and a failed one to
        /// CheckFailed. An up-to-date install gives UpToDate; otherwise the update popup decides
        /// the result.
        /// </summary>
        protected async Task<VersionCheckStatus> CheckAvailableVersion(CancellationToken ct)
        {
            CheckUIThread();
            ct.ThrowIfCancellationRequested();

            var fetchTask = new FirebaseRemoteConfigFetchTaskWrapper(Looper.MainLooper, ct);
            var activateTask = new FirebaseRemoteConfigActivateTaskWrapper(Looper.MainLooper, ct);
            // The activate task is chained as the successor, so the fetched values are activated
            // before they are read below.
            fetchTask.Successor = activateTask;

            switch (await fetchTask.Run())
            {
                case GmsTaskStatus.Cancelled:
                    return VersionCheckStatus.CheckCancelled;
                case GmsTaskStatus.Failed:
                    return VersionCheckStatus.CheckFailed;
                case GmsTaskStatus.Success:
                {
                    // fetch latest android version is server, 
                    // then compare it with current application's version code
                    var fbsRemote = FirebaseRemoteConfig.Instance;
                    // Firebase Remote Config returns 0 for a missing long key, so without that key
                    // any install counts as up to date.
                    var availableVersionCode = fbsRemote.GetLong("latest_app_version_code");

                    var pi = PackageManager.GetPackageInfo(PackageName, 0);
                    var myVersionCode = PackageInfoCompat.GetLongVersionCode(pi);

                    // For example, installed 118 against remote 120 shows the popup, while 120
                    // against 120 gives UpToDate.
                    return myVersionCode >= availableVersionCode
                        ? VersionCheckStatus.UpToDate
                        : await ShowAndWaitUpdatePopup(ct);
                }
                default: throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Shows the update popup and waits: its store button opens the Play Store and gives
        /// OutOfDate; cancelling ct closes the popup and gives CheckCancelled.
        /// </summary>
        private async Task<VersionCheckStatus> ShowAndWaitUpdatePopup(CancellationToken ct)
        {
            CheckUIThread();

            var tcs = new TaskCompletionSource<VersionCheckStatus>();
            var latestVersionName = FirebaseRemoteConfig.Instance.GetString("latest_app_version_name");
            var popup = new WearableAlertBuilder(this)
                .SetCancelable(false)
                .SetTitle(Resource.String.dialog_update_fail_title)
                .SetMessage(GetString(Resource.String.dialog_update_fail_new_message, GetString(Resource.String.dialog_update_fail_go_to_home), latestVersionName))
                .SetPositiveButton(Resource.String.go_to_playstore, (_1, _2) => OnUpdatePopupConfirmed(tcs))
                .Create();
            popup.SetCanceledOnTouchOutside(false);
            ShowPopup(popup, DefaultPopupShowPriority);

            // TrySetResult lets the first of the button press or the cancellation decide. The
            // registration is disposed once the await ends, so a later cancellation changes
            // nothing.
            using (ct.Register(() => tcs.TrySetResult(VersionCheckStatus.CheckCancelled)))
            {
                var status = await tcs.Task;
                // The dismissal here covers only cancellation; when the button is pressed, the
                // alert dialog closes itself.
                if (status == VersionCheckStatus.CheckCancelled && popup.Handle != IntPtr.Zero)
                    popup.Dismiss();
                return status;
            }
        }

        /// <summary>
        /// Opens the Play Store listing and completes the wait with OutOfDate.
        /// </summary>
        private void OnUpdatePopupConfirmed(TaskCompletionSource<VersionCheckStatus> tcs)
        {
            CheckUIThread();

            this.StartExternalActivity(
                new Intent(Intent.ActionView)
                .SetData(URLs.CompanionAppPlayStore));
            tcs.TrySetResult(VersionCheckStatus.OutOfDate);
        }

        /// <summary>
        /// Replaces any earlier limit popup and shows the length-limit message with 50 as its
        /// argument. It then hides the keyboard for the field, and pressing OK shows the keyboard
        /// for that same field again.
        /// </summary>
        protected void OnExceedSetPasswordLimitAttempt(object _1, EditText editText)
        {
            CheckUIThread();

            if (setPasswordLengthLimitExceededPopup != null && setPasswordLengthLimitExceededPopup.Handle != IntPtr.Zero)
            {
                setPasswordLengthLimitExceededPopup.Dismiss();
            }
            setPasswordLengthLimitExceededPopup = NewAlertDialogBuilder()
                .SetCancelable(false)
                .SetMessage(GetString(Resource.String.setpassword_length_limit_exceeded, 50))
                .SetPositiveButton(
                    Resource.String.button_ok,
                    // closure to specify editText of current instance
                    delegate {
                        if (editText != null)
                        {
                            this.InputMgr.ShowSoftInput(editText, global::Android.Views.InputMethods.ShowFlags.Forced);
                        }
                    })
                .Create();
            setPasswordLengthLimitExceededPopup.SetCanceledOnTouchOutside(false);
            this.ShowPopup(setPasswordLengthLimitExceededPopup, DefaultPopupShowPriority);
            if (editText != null)
                this.InputMgr.HideSoftInputFromWindow(editText.WindowToken, 0);
        }
    }
}

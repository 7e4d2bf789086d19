/*
 * Lets the user pick a household member and start the hot/cold meter finder for that member's
 * device. The settings-off fragment watches Bluetooth, location, connectivity and power settings,
 * and while any warning is active a curtain covers the member list and its controls are disabled.
 * Choosing a member fetches the household profile and refreshes that member's data. Once a device
 * id and key exist and the preconditions pass, it creates and starts an HcmfMachine. Later finder
 * state changes open the connecting, connected, failure or timeout screens, or show an
 * interruption popup. Click and link handlers are attached in OnResume and detached in OnPause.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Newtonsoft.Json;
using Caltavia.Common;
using Wearable.Common;

namespace Wearable.Android
{
	[Activity(
		ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait,
		Label = "@string/popup_menu_find_meter",
		Theme = "@style/Theme.WearableApp")]
	public sealed class HotColdFindMeterActivity : HotColdFindMeterBaseActivity
	{
		protected override WearableAppTrace.Screen ScreenId => WearableAppTrace.Screen.FindMeter;

		private TextView memberNotListedButton;
		private HotColdFindMeterAdapter membersAdapter;
		private HomeSettingsOffFragment settingsOffFragment;

		/// <summary>
		/// Overlay shown over the member list while a settings warning is active;
		/// OnSettingsWarningChanged toggles it.
		/// </summary>
		private View disableCurtain;

		/// <summary>
		/// The two popups and the link span in each are kept in fields. A repeat call can then
		/// dismiss the old popup and detach its link, and OnResume and OnPause can attach and
		/// detach the link handlers.
		/// </summary>
		private AlertDialog cantLoadFinderDataPopup;
		private ClickableTextSpan cantLoadFinderDataLink;
		private AlertDialog setupNotCompletedPopup;
		private ClickableTextSpan setupNotCompletedLink;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			SetContentView(Resource.Layout.act_hcmf);

			memberNotListedButton = FindViewById<TextView>(Resource.Id.hcmfMemberNotListedButton);
			disableCurtain = FindViewById(Resource.Id.settingsDisablingCurtain);

			settingsOffFragment = SupportFragmentManager.FindFragmentById(Resource.Id.settingsOffFragment) as HomeSettingsOffFragment;
			settingsOffFragment.Cancelable = false;
			// These are the warnings the fragment reports for this screen; any active one disables
			// the member list through OnSettingsWarningChanged.
			settingsOffFragment.NotifiedWarningsMask =
				HomeSettingsOffFragment.WarningType.BluetoothOff |
				HomeSettingsOffFragment.WarningType.LocationPermissionDisabled |
				HomeSettingsOffFragment.WarningType.LocationServicesDisabled |
				HomeSettingsOffFragment.WarningType.NetDisconnected |
				HomeSettingsOffFragment.WarningType.BatteryOptimizationEnabled |
				HomeSettingsOffFragment.WarningType.PowerSaverEnabled;
			settingsOffFragment.EnableBluetoothWarningTextResId = Resource.String.hcmf_setting_disabled_bluetooth;
			settingsOffFragment.EnableLocationWarningTextResId = Resource.String.hcmf_setting_disabled_location_service;
			// The permission warning text is chosen by the current location permission level, and
			// two of the levels share the same text.
			settingsOffFragment.EnableLocationPermissionWarningTextResId = new System.Collections.ObjectModel.ReadOnlyDictionary<SettingsExt.AppLocationPermission, int>(new Dictionary<SettingsExt.AppLocationPermission, int>
			{
				[SettingsExt.AppLocationPermission.AllowAlwaysApproximate] = Resource.String.hcmf_setting_disabled_location_permission_precise,
				[SettingsExt.AppLocationPermission.AllowWhenActivePrecise] = Resource.String.hcmf_setting_disabled_location_permission_always,
				[SettingsExt.AppLocationPermission.AllowWhenActiveApproximate] = Resource.String.hcmf_setting_disabled_location_permission,
				[SettingsExt.AppLocationPermission.Disallow] = Resource.String.hcmf_setting_disabled_location_permission,
			});
			settingsOffFragment.DisableBatterySaverWarningTextResId = Resource.String.hcmf_setting_disabled_battery_saver;
			settingsOffFragment.DisableBatteryOptimizationWarningTextResId = Resource.String.hcmf_setting_disabled_battery_opt;
			settingsOffFragment.EnableConnectivityWarningTextResId = Resource.String.hcmf_setting_disabled_no_connectivity;

			var membersView = FindViewById<RecyclerView>(Resource.Id.hcmfMembersView);

			membersAdapter = new HotColdFindMeterAdapter();
			membersView.SetLayoutManager(new LinearLayoutManager(this));
			membersView.SetAdapter(membersAdapter);

			// This handler is attached for the activity's whole life and removed in OnDestroy,
			// unlike the click handlers, which follow OnResume and OnPause.
			settingsOffFragment.ActiveWarningChanged += OnSettingsWarningChanged;
		}

		protected override void OnNewIntent(Intent intent)
		{
			base.OnNewIntent(intent);

			// A restart intent carries the member profile as JSON in the ExtraProfile extra and
			// goes straight to the machine, without fetching from the server again.
			if (string.Equals(intent.Action, Actions.HotColdFinderRestart))
			{
				var receivedPanelist = JsonConvert.DeserializeObject<HouseholdPanelistProfile>(intent.GetStringExtra("ExtraProfile"));
				InitFinderMachine(new ReadOnlyHouseholdPanelistProfile(receivedPanelist));
			}
		}

		/// <summary>
		/// The checks run in priority order. Bluetooth off shows the interruption popup, an active
		/// settings warning aborts silently, and an app whose gateway is not initialized gets the
		/// setup popup. Only after all three pass is a new machine assigned to MeterFinderMachine
		/// and started.
		/// </summary>
		private void InitFinderMachine(ReadOnlyHouseholdPanelistProfile profile)
		{
			CheckUIThread();

			if (!BLEDevice.IsEnabled)
			{
				ShowInterruptedPopup(HcmfInterruptionReason.BluetoothDisabled);
			}
			else if (settingsOffFragment.ActiveWarning != HomeSettingsOffFragment.WarningType.None)
			{
				// Should not be any warnings at this time.
				return;
			}
			else if (!(ApplicationContext is WearableApp) || !((WearableApp)ApplicationContext).IsGatewayInitialized)
			{
				ShowSetupNotCompletedPopup();
			}
			else
			{
				TraceLogDB.AddUITrace(UIScreenId, CaltaviaAppTrace.ScreenEvent.Input, $"mf start: {profile.PanelistId}");
				MeterFinderMachine = new HcmfMachine(this, profile);
				MeterFinderMachine.Start();
			}
		}

		/// <summary>
		/// Runs when a member is chosen. A wait animation covers the profile fetch, and the result
		/// is acted on only when WaitForResumedStateAsync reports true, so no popup or machine
		/// start comes from a screen that is not resumed.
		/// </summary>
		private async Task StartMeterFinder(ReadOnlyHouseholdPanelistProfile profile)
		{
			CheckUIThread();

			ShowWaitingAnimation(false, Resource.String.h_fetching_data_from_server, 0);
			var status = await FetchHouseholdProfile();
			HideWaitingAnimation(false);

			if (await WaitForResumedStateAsync())
			{
				switch (status)
				{
				case CachedDataLoadStatus.BackendDown:
					ShowErrorPopup(Resource.String.mh_backend_down);
					break;
				case CachedDataLoadStatus.SessionExpired:
					ShowSessionExpiredPopup();
					break;
				default:
					// For any other status, the freshly fetched copy of the member is used,
					// matched by panelist id ignoring case. If the household, its panelist list or
					// the member is missing, the selected profile is kept.
					profile = HouseholdProfile?.Panelists?.FirstOrDefault(p => string.Equals(p.PanelistId, profile.PanelistId, StringComparison.OrdinalIgnoreCase))
						?? profile;

					// The finder needs both a device id and a device key; if either is empty, the
					// can't-load popup is shown instead of starting.
					if (string.IsNullOrEmpty(profile.DeviceId) || string.IsNullOrEmpty(profile.DeviceKey))
						ShowCantLoadFinderDataPopup();
					else
						InitFinderMachine(profile);

					break;
				}
			}
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();

			// Pairs with the subscription made in OnCreate.
			settingsOffFragment.ActiveWarningChanged -= OnSettingsWarningChanged;
		}

		/// <summary>
		/// Once cached data has loaded, the member list and the warning fragment are refreshed from
		/// the current profiles.
		/// </summary>
		protected override void OnCacheDataLoaded(Bundle savedInstanceState)
		{
			base.OnCacheDataLoaded(savedInstanceState);

			UpdateMembersList();
			settingsOffFragment.UpdateContentView(PanelistProfile, HouseholdProfile);
		}

		private void ShowCantLoadFinderDataPopup()
		{
			CheckUIThread();

			// A previous popup whose native handle still exists is dismissed before the new one is
			// built, so the field holds only the latest popup.
			if (cantLoadFinderDataPopup != null && cantLoadFinderDataPopup.Handle != IntPtr.Zero)
				cantLoadFinderDataPopup.Dismiss();

			// Detaches the handler from the old link before its span is replaced.
			if (cantLoadFinderDataLink != null)
				cantLoadFinderDataLink.Click -= OnCantLoadDataMmmLinkClicked;

			cantLoadFinderDataPopup = new WearableAlertBuilder(this)
				.SetMessageWithLinks(Resource.String.hcmf_p_cant_load_finder_data_msg, out ClickableTextSpan[] links, Resource.String.mh_phone_number)
				.SetCancelable(false)
				.SetNegativeButton(Resource.String.contact_service, OnContactUsClicked)
				.SetPositiveButton(Resource.String.struct_c_206, (s, a) => { })
				.Create();

			cantLoadFinderDataPopup.SetCanceledOnTouchOutside(false);

			// The message is built with one link, the phone number, so links[0] is its span. The
			// handler is attached now only if the activity is resumed; otherwise OnResume attaches
			// it.
			cantLoadFinderDataLink = links[0];
			if (IsResumed)
				cantLoadFinderDataLink.Click += OnCantLoadDataMmmLinkClicked;

			ShowPopup(cantLoadFinderDataPopup);
		}

		private void OnCantLoadDataMmmLinkClicked(object sender, ClickableTextSpanClickEventArgs args)
		{
			// Clicks from a span that is no longer the current link, and clicks with empty text,
			// are ignored.
			if (sender == cantLoadFinderDataLink && !string.IsNullOrEmpty(args.Text))
			{
				cantLoadFinderDataLink.Click -= OnCantLoadDataMmmLinkClicked;
				cantLoadFinderDataLink = null;

				cantLoadFinderDataPopup?.Dismiss();
				cantLoadFinderDataPopup = null;

				// The link text is opened as an https address.
				OpenDefaultBrowser("https://" + args.Text);
			}
		}

		private void ShowSetupNotCompletedPopup()
		{
			CheckUIThread();

			if (setupNotCompletedPopup != null && setupNotCompletedPopup.Handle != IntPtr.Zero)
				setupNotCompletedPopup.Dismiss();

			if (setupNotCompletedLink != null)
				setupNotCompletedLink.Click -= OnContactUsClicked;

			setupNotCompletedPopup = new WearableAlertBuilder(this)
				.SetMessageWithLinks(Resource.String.hcmf_p_setup_not_completed, out ClickableTextSpan[] links, Resource.String.mh_contact_service)
				.SetCancelable(false)
				.SetPositiveButton(Resource.String.struct_c_206, (s, a) => { })
				.Create();

			setupNotCompletedPopup.SetCanceledOnTouchOutside(false);

			// The single link is the contact service text, and clicking it runs
			// OnContactUsClicked; it is attached now only when resumed, as with the other popup.
			setupNotCompletedLink = links[0];
			if (IsResumed)
				setupNotCompletedLink.Click += OnContactUsClicked;

			ShowPopup(setupNotCompletedPopup);
		}

		private void OnSettingsWarningChanged(object _, HomeSettingsOffFragment.WarningType activeWarning)
		{
			CheckUIThread();

			// None re-enables the screen; any other warning shows the curtain and disables both
			// the not-listed button and the member rows.
			if (activeWarning == HomeSettingsOffFragment.WarningType.None)
			{
				disableCurtain.Visibility = ViewStates.Invisible;
				memberNotListedButton.Enabled = true;
				membersAdapter.Enabled = true;
			}
			else
			{
				disableCurtain.Visibility = ViewStates.Visible;
				memberNotListedButton.Enabled = false;
				membersAdapter.Enabled = false;
			}
		}

		private void UpdateMembersList()
		{
			CheckUIThread();

			// Only members with Valid or Unknown status are listed. A missing household or
			// panelist list passes null, which empties the adapter.
			membersAdapter.SetData(HouseholdProfile?.Panelists?.Where(p => (p.Status == ProfileStatus.Valid || p.Status == ProfileStatus.Unknown)));
		}

		protected override void OnResume()
		{
			base.OnResume();

			// Handlers are attached here and detached in OnPause, so taps are handled only while
			// the screen is in front. Link spans are rehooked only while their field is set.
			memberNotListedButton.Click += OnMemberNotListedButtonClicked;
			membersAdapter.PanelistSelected += OnPanelistSelected;
			if (cantLoadFinderDataLink != null)
				cantLoadFinderDataLink.Click += OnCantLoadDataMmmLinkClicked;
			if (setupNotCompletedLink != null)
				setupNotCompletedLink.Click += OnContactUsClicked;

			// Refreshes the warnings on return, since settings may have changed while the screen
			// was away.
			settingsOffFragment.UpdateContentView(PanelistProfile, HouseholdProfile);
		}

		protected override void OnPause()
		{
			base.OnPause();

			memberNotListedButton.Click -= OnMemberNotListedButtonClicked;
			membersAdapter.PanelistSelected -= OnPanelistSelected;
			if (cantLoadFinderDataLink != null)
				cantLoadFinderDataLink.Click -= OnCantLoadDataMmmLinkClicked;
			if (setupNotCompletedLink != null)
				setupNotCompletedLink.Click -= OnContactUsClicked;
		}

		private void OnMemberNotListedButtonClicked(object sender, EventArgs args)
		{
			CheckUIThread();

			// The not-listed dialog only offers cancelling or calling the panel relations team.
			var dialog = new WearableAlertBuilder(this)
				.SetCancelable(false)
				.SetTitle(Resource.String.hcmf_member_not_found)
				.SetMessage(Resource.String.hcmf_member_not_found_msg)
				.SetNegativeButton(Resource.String.cancel, (s, a) => { })
				.SetPositiveButton(Resource.String.contact_service, (s, a) => CallPanelRelationsTeam())
				.Create();

			dialog.SetCanceledOnTouchOutside(false);

			ShowPopup(dialog);
		}

		protected override void OnHouseholdProfileUpdated()
		{
			base.OnHouseholdProfileUpdated();
			UpdateMembersList();
		}

		/// <summary>
		/// Clearing MeterFinderMachine after the base back handling drops any finder started from
		/// this screen.
		/// </summary>
		public override void OnBackPressed()
		{
			base.OnBackPressed();

			// User abandons the finder
			MeterFinderMachine = null;
		}

		/// <summary>
		/// A row tap goes through DisallowForAdmin, which is handed this activity and a callback
		/// that starts the finder for the chosen profile.
		/// </summary>
		private void OnPanelistSelected(ReadOnlyHouseholdPanelistProfile profile)
			=> this.DisallowForAdmin<HotColdFindMeterActivity>(act => act.StartMeterFinder(profile));

		/// <summary>
		/// Maps the UX state id of a finder state to the next screen. Off and Search keep this
		/// screen, and ids not listed here go to the base class.
		/// </summary>
		protected override void OnFinderStateChanged(int state)
		{
			switch (HcmfUxMachine.GetUxStateId(state))
			{
			case HcmfUxMachine.FinderStateIdOff:
			case HcmfUxMachine.FinderStateIdSearch:
				break;
			case HcmfUxMachine.FinderStateIdDeviceFound:
				StartActivity<HotColdFindMeterConnectingActivity>(null);
				break;
			case HcmfUxMachine.FinderStateIdConnected:
			case HcmfUxMachine.FinderStateIdConfirmed:
				StartActivity<HotColdFindMeterConnectedActivity>(null);
				break;
			case HcmfUxMachine.FinderStateIdConnectionFailed:
				StartActivity<HotColdFindMeterUnableConnectActivity>(null);
				break;
			case HcmfUxMachine.FinderStateIdTimedOut:
				StartActivity<HotColdFindMeterConnectionTimedOutActivity>(null);
				break;
			// For an interruption, the state before it decides the outcome. If the device had been
			// found, connected or confirmed, the matching screen is reopened; otherwise the
			// interruption reason is shown in a popup here.
			case HcmfUxMachine.FinderStateIdInterrupted:
				var prevState = HcmfUxMachine.GetUxInterruptionPrevState(state);
				switch (HcmfUxMachine.GetUxStateId(prevState))
				{
				case HcmfUxMachine.FinderStateIdDeviceFound:
					StartActivity<HotColdFindMeterConnectingActivity>(null);
					break;
				case HcmfUxMachine.FinderStateIdConnected:
				case HcmfUxMachine.FinderStateIdConfirmed:
					StartActivity<HotColdFindMeterConnectedActivity>(null);
					break;
				default:
					ShowInterruptedPopup(HcmfUxMachine.GetUxInterruptionReason(state));
					break;
				}
				break;
			default:
				base.OnFinderStateChanged(state);
				break;
			}
		}
		/// <summary>
		/// Confirming an interruption triggers no further action on this screen.
		/// </summary>
		protected override void OnInterruptionConfirmed()
		{
		}
	}

}

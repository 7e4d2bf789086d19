/*
 * Dashboard card that passes the current panelist's charge data for this week to a child
 * MeterChargeViewPagerFragment. The data is refreshed when the view is created and whenever
 * UpdateContentView delivers new profiles, and tapping the card opens MeterChargeActivity.
 */
using Android.Content;
using Android.OS;
using Android.Views;
using Caltavia.Android;
using Wearable.Common;

namespace Wearable.Android
{
    public sealed class HomeMeterChargeFragment : DashboardFragment
    {
        #region Fields

        View contentView;

        #endregion

        #region Constructor

        public HomeMeterChargeFragment() { }

        public HomeMeterChargeFragment(ReadOnlyPanelistProfile panelistProfile, ReadOnlyHouseholdProfile hhProfile) : base(panelistProfile, hhProfile) { }
        #endregion

        #region Instance Methods

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            contentView = LayoutInflater.Inflate(Resource.Layout.fragment_dashboard_meter_charge, container, false);
            UpdateUI();

            return contentView;
        }

        public override void UpdateContentView(ReadOnlyPanelistProfile currentProfile, ReadOnlyHouseholdProfile hhProfile)
        {
            base.UpdateContentView(currentProfile, hhProfile);
            UpdateUI();
        }

        void UpdateUI()
        {
            // Week boundaries use the household's UTC offset, or zero when no profile is set; a
            // missing profile passes null charge data to the extension method.
            var chargeData = (CurrentProfile?.MeterChargeData).GetCurrentWeekChargeData(CurrentProfile?.HouseholdUtcOffset ?? System.TimeSpan.Zero);

            // The pager is a child fragment found by id; when it isn't present, the update is
            // skipped.
            MeterChargeViewPagerFragment meterChargeViewPagerFragment = ChildFragmentManager.FindFragmentById(Resource.Id.meter_charge_view_pager) as MeterChargeViewPagerFragment;
            meterChargeViewPagerFragment?.UpdateDataSource(chargeData, System.DateTime.MinValue);
        }
        public override void OnResume()
        {
            base.OnResume();
            // Attached on resume and detached on pause, so the handler isn't added twice.
            contentView.Click += OnContentViewTapped;
        }

        public override void OnPause()
        {
            base.OnPause();
            contentView.Click -= OnContentViewTapped;
        }

        void OnContentViewTapped(object _1, System.EventArgs _2)
        {
            // Starting an activity needs the fragment to be attached; SingleTop with ClearTop
            // reuses an existing MeterChargeActivity rather than stacking a new one.
            if (IsAdded)
            {
                StartActivity(new Intent(Context, typeof(MeterChargeActivity))
                                    .AddFlags(ActivityFlags.SingleTop)
                                    .AddFlags(ActivityFlags.ClearTop));
            }
        }
        #endregion
    }
}

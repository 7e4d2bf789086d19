/*
 * Base fragment for dashboard screens that holds the current panelist profile and the household
 * profile and keeps them when Android recreates the fragment. OnSaveInstanceState writes each
 * non-null profile as JSON under its own key. OnCreateView reads the keys back and leaves a
 * profile null when its key is absent or empty. Subclasses receive new data through
 * UpdateContentView, which checks that it runs on the UI thread before it replaces both profiles.
 */
namespace Wearable.Android
{
    #region Using

    using global::Android.OS;
    using global::Android.Views;
    using Newtonsoft.Json;
    using Caltavia.Android;

    using System;

    using Wearable.Common;

    using static ResourceMapping;

    #endregion

    public abstract class DashboardFragment : WearableAppFragment
    {
        /// <summary>
        /// Keys are prefixed with the full type name so they do not collide with other entries in
        /// the same Bundle.
        /// </summary>
        private static readonly string StateCurrentProfile = $"{typeof(DashboardFragment).FullName}.{nameof(StateCurrentProfile)}";
        private static readonly string StateHouseholdProfile = $"{typeof(DashboardFragment).FullName}.{nameof(StateHouseholdProfile)}";

        protected static readonly TimeSpan TrackBarAnimationLength = TimeSpan.FromMilliseconds(1500);
        /// <summary>
        /// With T = 1500 ms, Linear*t + Quadratic*t² = 2t/T − t²/T² rises from 0 at t = 0 to 1 at t
        /// = T, with zero slope at the end. For example, t = 750 ms gives 1 − 0.25 = 0.75.
        /// </summary>
        protected static readonly double TrackBarInterplationQuadraticCoeff = -1.0 / (TrackBarAnimationLength.TotalMilliseconds * TrackBarAnimationLength.TotalMilliseconds);
        protected static readonly double TrackBarInterplationLinearCoeff = 2.0 / TrackBarAnimationLength.TotalMilliseconds;

        protected ReadOnlyPanelistProfile CurrentProfile { get; private set; }

        protected ReadOnlyHouseholdProfile HouseholdProfile { get; private set; }

        protected DashboardFragment(ReadOnlyPanelistProfile currentProfile, ReadOnlyHouseholdProfile hhProfile)
        {
            this.CurrentProfile = currentProfile;
            this.HouseholdProfile = hhProfile;
        }

        /// <summary>
        /// Parameterless constructor for the case where Android recreates the fragment. Both
        /// profiles stay null until OnCreateView restores them from saved state or
        /// UpdateContentView supplies them.
        /// </summary>
        public DashboardFragment()
        {
            this.CurrentProfile = null;
            this.HouseholdProfile = null;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var result = base.OnCreateView(inflater, container, savedInstanceState);

            // Restores only when a state Bundle exists. On a first creation, the values passed to
            // the constructor are kept.
            if (savedInstanceState != null)
            {
                var currentProfile = savedInstanceState.GetString(StateCurrentProfile);
                // An absent or empty entry means the profile was null when saved. Otherwise the
                // JSON is deserialized and wrapped read-only again.
                this.CurrentProfile = string.IsNullOrEmpty(currentProfile) ? null : new ReadOnlyPanelistProfile(JsonConvert.DeserializeObject<PanelistProfile>(currentProfile));

                var hhProfile = savedInstanceState.GetString(StateHouseholdProfile);
                this.HouseholdProfile = string.IsNullOrEmpty(hhProfile) ? null : new ReadOnlyHouseholdProfile(JsonConvert.DeserializeObject<HouseholdProfile>(hhProfile));
            }

            return result;
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);

            // Null profiles are simply not written, which the null-or-empty check on restore
            // relies on.
            if (this.CurrentProfile != null)
            {
                outState.PutString(StateCurrentProfile, JsonConvert.SerializeObject(this.CurrentProfile.ToPanelistProfile()));
            }
            if (this.HouseholdProfile != null)
            {
                outState.PutString(StateHouseholdProfile, JsonConvert.SerializeObject(this.HouseholdProfile.ToHouseholdProfile()));
            }
        }

        public virtual void UpdateContentView(ReadOnlyPanelistProfile currentProfile, ReadOnlyHouseholdProfile hhProfile)
        {
            // Both profiles are replaced together on the UI thread. An override that also redraws
            // should call this base method.
            CaltaviaAppFragment.CheckUIThread();
            this.CurrentProfile = currentProfile;
            this.HouseholdProfile = hhProfile;
        }
    }
}

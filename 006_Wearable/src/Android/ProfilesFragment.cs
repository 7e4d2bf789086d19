/*
 * Popup fragment that lists household panelist profiles for switching, followed by an add-profile
 * row that ProfilesListViewAdapter appends. The panelist collection comes from the constructor or
 * from UpdateData. OnSaveInstanceState saves it as a JSON string array, and OnCreate restores it.
 * Click handlers are attached in OnResume and removed in OnPause. A tap on a profile raises
 * ProfileSwitched, a tap on the add row raises AddProfileSelected, and a tap on the surrounding
 * container raises TouchedOutside.
 */
namespace Wearable.Android
{
    #region Using

    using global::Android.OS;
    using global::Android.Views;
    using global::Android.Widget;

    using Newtonsoft.Json;

    using Caltavia.Android;

    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;

    using Wearable.Common;

    using static global::Android.Views.View;

    using AdapterView = global::Android.Widget.AdapterView;

    #endregion

    public sealed class ProfilesFragment : WearableAppFragment
    {
        #region Fields

        /// <summary>
        /// The key is prefixed with the full type name to stay distinct from other entries in the
        /// Bundle.
        /// </summary>
        public static readonly string StatePanelists = $"{typeof(ProfilesFragment).FullName}.{nameof(StatePanelists)}";

        private LinearLayout listViewContainer;

        private ListView profileListView;

        /// <summary>
        /// Occurs when [touched outside].
        /// </summary>
        public event Action TouchedOutside;

        /// <summary>
        /// Occurs when [profile switched].
        /// </summary>
        public event Action<ReadOnlyHouseholdPanelistProfile> ProfileSwitched;

        /// <summary>
        /// Occurs when [add profile selected].
        /// </summary>
        public event Action AddProfileSelected;

        /// <summary>
        /// Never null after construction or UpdateData, because both replace null with an empty
        /// collection.
        /// </summary>
        private ReadOnlyCollection<ReadOnlyHouseholdPanelistProfile> Panelists { get; set; }

        #endregion

        /// <summary>
        /// Used when Android recreates the fragment. It starts with an empty list until OnCreate
        /// restores the saved panelists.
        /// </summary>
        public ProfilesFragment()
        : this(null)
        {
        }

        public ProfilesFragment(ReadOnlyCollection<ReadOnlyHouseholdPanelistProfile> panelists) => this.Panelists = panelists ?? Array.Empty<ReadOnlyHouseholdPanelistProfile>().AsReadOnly();

        public static ProfilesFragment NewInstance(ReadOnlyCollection<ReadOnlyHouseholdPanelistProfile> panelists) => new ProfilesFragment(panelists);

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            if (savedInstanceState != null)
            {
                // Reverses OnSaveInstanceState: each saved JSON string becomes a
                // HouseholdPanelistProfile and is wrapped read-only again.
                this.Panelists = savedInstanceState.GetStringArray(StatePanelists).Select(s => JsonConvert.DeserializeObject<HouseholdPanelistProfile>(s)).Select(p => new ReadOnlyHouseholdPanelistProfile(p)).ToList().AsReadOnly();
            }
        }

        #region Interface overrides

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The base result is discarded, because this fragment inflates its own layout without
            // attaching it to the container.
            base.OnCreateView(inflater, container, savedInstanceState);

            var view = inflater.Inflate(Resource.Layout.profiles_fragment, container, false);

            this.profileListView = view.FindViewById<ListView>(Resource.Id.listViewProfile);
            // The adapter gets the current collection. A later UpdateData passes replacements to
            // it.
            this.profileListView.Adapter = new ProfilesListViewAdapter(this.Activity as WearableAppActivity, this.Panelists);

            this.listViewContainer = view.FindViewById<LinearLayout>(Resource.Id.listViewContainer);

            return view;
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);

            // Each profile is converted with ToPanelistProfile before serializing, giving one JSON
            // string per panelist.
            outState.PutStringArray(StatePanelists, this.Panelists.Select(p => JsonConvert.SerializeObject(p.ToPanelistProfile())).ToArray());
        }

        public override void OnResume()
        {
            base.OnResume();

            // Each resume adds exactly one subscription, and OnPause removes it. Both views must
            // already exist from OnCreateView.
            this.listViewContainer.Click += this.OnListViewContainerClicked;
            this.profileListView.ItemClick += this.OnListViewItemClicked;
        }

        public override void OnPause()
        {
            base.OnPause();

            this.listViewContainer.Click -= this.OnListViewContainerClicked;
            this.profileListView.ItemClick -= this.OnListViewItemClicked;
        }

        #endregion

        #region Methods

        private void OnListViewItemClicked(object sender, AdapterView.ItemClickEventArgs args)
        {
            // The adapter returns null for its extra last row, so null here means the add-profile
            // row was tapped.
            var panelist = (this.profileListView.Adapter as ProfilesListViewAdapter)[args.Position];

            if (panelist != null)
            {
                this.ProfileSwitched?.Invoke(panelist);
            }
            else
            {
                this.AddProfileSelected?.Invoke();
            }
        }

        // The area around a selector popup
        private void OnListViewContainerClicked(object sender, EventArgs args)
        {
            // Fires for taps on the container view that surrounds the list.
            this.TouchedOutside?.Invoke();
        }

        /// <summary>
        /// Updates the list view data.
        /// </summary>
        /// <param name="panelists">The panelists.</param>
        public void UpdateData(ReadOnlyCollection<ReadOnlyHouseholdPanelistProfile> panelists)
        {
            // Adapter updates must happen on the UI thread, so the thread is checked first.
            CaltaviaAppFragment.CheckUIThread();

            this.Panelists = panelists ?? Array.Empty<ReadOnlyHouseholdPanelistProfile>().AsReadOnly();

            // Before OnCreateView the list view is null. In that case only the stored collection
            // changes, and OnCreateView later builds the adapter from it.
            if (this.profileListView?.Adapter is ProfilesListViewAdapter adapter)
            {
                adapter.UpdateData(this.Panelists);
            }
        }

        #endregion
    }
}

/*
 * Shows household panelist profiles as one list in which separator rows alternate with profile
 * rows. Profile rows are the odd positions and separators the even ones, so n profiles take 2n+1
 * rows and every profile sits between two separators. Binding fills in the avatar, name and id,
 * and shows either the Add or the Remove button depending on the profile's authorized flag. The
 * adapter is the single click listener for every row; a click finds its view holder through the
 * view's Tag and raises AddProfile, RemoveProfile or ChangeUserAvatar with the profile bound to
 * that row. SetItems replaces the whole list on the UI thread and refreshes it.
 */
using global::Android.Views;
using global::Android.Widget;
using AndroidX.RecyclerView.Widget;
using Caltavia.Android;
using System;
using System.Collections.Generic;
using System.Linq;
using Wearable.Common;
using WearableResources = global::Wearable.Android.Resource;

namespace Wearable.Android
{
    public sealed class HouseholdProfilesAdapter : RecyclerView.Adapter, View.IOnClickListener
    {
        public event Action<ReadOnlyHouseholdPanelistProfile>? AddProfile, RemoveProfile, ChangeUserAvatar;

        public const int ViewTypePanelistInfo = 1, ViewTypeSeparator = 2;

        readonly List<(ReadOnlyHouseholdPanelistProfile, bool)> items = new();

        /// <summary>
        /// For example, 3 profiles give 7 rows: separators at rows 0, 2, 4 and 6, and profiles at
        /// rows 1, 3 and 5. An empty list still shows one separator.
        /// </summary>
        public override int ItemCount => items.Count * 2 + 1;

        /// <summary>
        /// Ids are plain positions, so after SetItems the same id can refer to a different profile.
        /// </summary>
        public override long GetItemId(int position) => position;

        /// <summary>
        /// The parity of the row picks the layout, and OnCreateViewHolder relies on these same two
        /// constants.
        /// </summary>
        public override int GetItemViewType(int position) => position % 2 is 0 ? ViewTypeSeparator : ViewTypePanelistInfo;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            switch (holder)
            {
                case PanelistInfoViewHolder viewHolder:
                    // Shifting the row right by one turns an odd row into a profile index: row 5
                    // gives index 2 and row 1 gives index 0.
                    var item = items[position >> 1].Item1;
                    viewHolder.Object = item;
                    // Listeners are detached while a recycled holder gets the new profile's data
                    // and attached again at the end, once Object and every field belong to the new
                    // profile.
                    viewHolder.AddButton.SetOnClickListener(null);
                    viewHolder.RemoveButton.SetOnClickListener(null);
                    viewHolder.ProfileImageViewArea.SetOnClickListener(null);
                    viewHolder.ProfileImageView.SetAvatar(item.ProfileIcon);
                    viewHolder.NameTextView.Text = item.UsedName;
                    viewHolder.IdTextView.Text = item.PanelistId;
                    viewHolder.AddButton.SetOnClickListener(this);
                    viewHolder.RemoveButton.SetOnClickListener(this);
                    viewHolder.ProfileImageViewArea.SetOnClickListener(this);
                    // The flag comes from SetItems. When it is true (the profile is in the
                    // authorized set) only Remove is shown; when it is false only Add is shown.
                    viewHolder.RemoveButton.Visibility = items[position >> 1].Item2 ? ViewStates.Visible : ViewStates.Gone;
                    viewHolder.AddButton.Visibility = items[position >> 1].Item2 ? ViewStates.Gone : ViewStates.Visible;
                    break;
                case SeparatorViewHolder:
                    break;
                default:
                    // Only the two holder types made by OnCreateViewHolder are expected here.
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Inflating with attachToRoot set to false leaves it to RecyclerView to add the row view
        /// to the parent.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType) => viewType switch
        {
            ViewTypePanelistInfo => new PanelistInfoViewHolder(LayoutInflater.From(parent.Context)!.Inflate(WearableResources.Layout.separated_list_item_household_panelist_profile, parent, false)!),
            ViewTypeSeparator => new SeparatorViewHolder(LayoutInflater.From(parent.Context)!.Inflate(WearableResources.Layout.subheader_list_item_household_panelist_profile, parent, false)!),
            _ => throw new NotSupportedException(),
        };

        public void SetItems(IEnumerable<ReadOnlyHouseholdPanelistProfile>? items, IEnumerable<ReadOnlyHouseholdPanelistProfile>? authorized)
        {
            // Must run on the UI thread, because it changes the list that the RecyclerView reads.
            CaltaviaApp.CheckUIThread();
            this.items.Clear();
            // If either sequence is null the list stays empty. Each profile's flag is found by
            // searching authorized with Contains, using the profile type's equality.
            if (items is not null && authorized is not null) this.items.AddRange(items.Select(item => (item, authorized.Contains(item))));
            NotifyDataSetChanged();
        }

        void View.IOnClickListener.OnClick(View? v)
        {
            // The constructor of the holder set it as the Tag of all three clickable views, so the
            // cast gives the profile currently bound to the clicked row.
            var viewHolder = (PanelistInfoViewHolder)v!.Tag!;
            if (viewHolder.AddButton == v) AddProfile?.Invoke(viewHolder.Object);
            else if (viewHolder.RemoveButton == v) RemoveProfile?.Invoke(viewHolder.Object);
            else if (viewHolder.ProfileImageViewArea == v) ChangeUserAvatar?.Invoke(viewHolder.Object);
        }

        private sealed class PanelistInfoViewHolder : RecyclerView.ViewHolder
        {
            /// <summary>
            /// Set in OnBindViewHolder before the click listeners are attached.
            /// </summary>
            public ReadOnlyHouseholdPanelistProfile Object { get; set; } = null!;

            public View ProfileImageViewArea { get; }

            public ImageView ProfileImageView { get; }

            public TextView NameTextView { get; }

            public TextView IdTextView { get; }

            public OneClickButton AddButton { get; }

            public OneClickButton RemoveButton { get; }

            public PanelistInfoViewHolder(View itemView) : base(itemView)
            {
                ProfileImageViewArea = itemView.FindViewById<View>(WearableResources.Id.profile_image_area)!;
                ProfileImageViewArea.SetViewClipToOutline();
                ProfileImageView = itemView.FindViewById<ImageView>(WearableResources.Id.profile_image)!;
                NameTextView = itemView.FindViewById<TextView>(WearableResources.Id.panelist_name)!;
                IdTextView = itemView.FindViewById<TextView>(WearableResources.Id.panelist_id)!;
                AddButton = itemView.FindViewById<OneClickButton>(WearableResources.Id.add)!;
                RemoveButton = itemView.FindViewById<OneClickButton>(WearableResources.Id.remove)!;
                // One holder instance is stored in the Tag of all three clickable views, which
                // lets OnClick get from a view back to its row.
                AddButton.Tag = RemoveButton.Tag = ProfileImageViewArea.Tag = this;
            }
        }

        /// <summary>
        /// Separator rows carry no data, and binding them does nothing.
        /// </summary>
        private sealed class SeparatorViewHolder : RecyclerView.ViewHolder
        {
            public SeparatorViewHolder(View itemView) : base(itemView)
            { }
        }
    }
}

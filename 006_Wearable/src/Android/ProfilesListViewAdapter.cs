/*
 * List adapter that shows one row per panelist profile followed by a single add-profile row. Both
 * kinds of row use the same layout. GetView switches which child views are visible depending on
 * whether the position is a profile or the extra last row. It caches the child lookups in a
 * ViewHolder kept in the row's Tag. UpdateData replaces the collection on the UI thread and
 * notifies the list to redraw.
 */
namespace Wearable.Android
{
    #region Using

    using global::Android.Views;
    using global::Android.Widget;
    using Java.Lang;
    using Caltavia.Android;

    using System.Collections.ObjectModel;

    using Wearable.Common;

    using static global::Android.Views.View;

    #endregion

    public sealed class ProfilesListViewAdapter : BaseAdapter<ReadOnlyHouseholdPanelistProfile>
    {
        #region Fields

        private readonly WearableAppActivity context;

        private ReadOnlyCollection<ReadOnlyHouseholdPanelistProfile> items;

        #endregion

        #region Properties

        /// <summary>
        /// Adds one row for the add option. For example, 3 profiles give a Count of 4, with
        /// position 3 being the add row. The items collection must not be null.
        /// </summary>
        public override int Count => this.items.Count + 1;

        #endregion

        public ProfilesListViewAdapter(WearableAppActivity ctx, ReadOnlyCollection<ReadOnlyHouseholdPanelistProfile> items)
        {
            this.context = ctx;
            this.items = items;
        }

        #region Methods

        public void UpdateData(ReadOnlyCollection<ReadOnlyHouseholdPanelistProfile> items)
        {
            CaltaviaApp.CheckUIThread();

            this.items = items;
            this.NotifyDataSetChanged();

        }

        #endregion

        #region Interface overriding

        /// <summary>
        /// Rows have no stable identity of their own, so the position serves as the id.
        /// </summary>
        public override long GetItemId(int position) => position;

        /// <summary>
        /// Returns null for the add row, and callers use that to tell it apart from a profile.
        /// </summary>
        public override ReadOnlyHouseholdPanelistProfile this[int position] => position < this.items.Count ? this.items[position] : null;

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View result;
            ViewHolder viewHolder;

            // A new row gets its ViewHolder once, and recycled rows reuse the holder from their
            // Tag instead of looking up the views again.
            if (convertView == null)
            {
                result = this.context.LayoutInflater.Inflate(Resource.Layout.list_item_profile, null);
                viewHolder = new ViewHolder(result);
                result.Tag = viewHolder;
            }
            else
            {
                result = convertView;
                viewHolder = (ViewHolder)result.Tag;
            }

            // A recycled row may have been either kind before, so each branch sets all four
            // visibilities explicitly.
            if (position < this.items.Count)
            {
                viewHolder.ProfileImageView.Visibility = ViewStates.Visible;
                viewHolder.ProfileDataGroup.Visibility = ViewStates.Visible;
                viewHolder.ProfileAddIconView.Visibility = ViewStates.Gone;
                viewHolder.ProfileAddOptionView.Visibility = ViewStates.Gone;

                viewHolder.ProfileImageView.SetAvatar(this[position].ProfileIcon);
                viewHolder.NameTextView.Text = this[position].UsedName;
                viewHolder.IdTextView.Text = this[position].PanelistId;
            }
            else
            {
                viewHolder.ProfileImageView.Visibility = ViewStates.Gone;
                viewHolder.ProfileDataGroup.Visibility = ViewStates.Gone;
                viewHolder.ProfileAddIconView.Visibility = ViewStates.Visible;
                viewHolder.ProfileAddOptionView.Visibility = ViewStates.Visible;
            }
            return result;
        }

        #endregion

        /// <summary>
        /// Derives from Java.Lang.Object so it can be stored in View.Tag, which holds a Java
        /// object.
        /// </summary>
        private sealed class ViewHolder : Object
        {
            public ImageView ProfileImageView { get; private set; }
            public TextView NameTextView { get; private set; }
            public TextView IdTextView { get; private set; }
            public View ProfileAddIconView { get; private set; }
            public TextView ProfileAddOptionView { get; private set; }
            public View ProfileDataGroup { get; private set; }

            public ViewHolder(View itemView)
            {
                this.ProfileImageView = itemView.FindViewById<ImageView>(Resource.Id.ivProfileIcon);
                // Outline clipping is set once when the row is created, and it carries over to
                // every reuse.
                this.ProfileImageView.SetViewClipToOutline();
                this.NameTextView = itemView.FindViewById<TextView>(Resource.Id.tvProfileName);
                this.IdTextView = itemView.FindViewById<TextView>(Resource.Id.tvProfileId);
                this.ProfileAddIconView = itemView.FindViewById(Resource.Id.ivProfileAddIcon);
                this.ProfileAddOptionView = itemView.FindViewById<TextView>(Resource.Id.tvProfileAddOption);
                this.ProfileDataGroup = itemView.FindViewById(Resource.Id.profileDataGroup);
            }
        }
    }
}

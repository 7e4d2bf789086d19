/*
 * Feeds a list of plain strings to an AdapterView as drop-down options. UpdateData replaces the
 * whole list and notifies observers. GetView inflates one row layout and reuses recycled rows
 * through a holder kept in each row's Tag. Item ids are the positions themselves.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Caltavia.Android;

namespace Wearable.Android
{
    public sealed class DropDownOptionsAdapter : BaseAdapter<string>
    {
        private readonly LayoutInflater layoutInflater;

        public override int Count
        {
            get => items.Count;
        }

        private readonly List<string> items = new List<string>();

        public DropDownOptionsAdapter(Context context)
        {
            layoutInflater = LayoutInflater.From(context);
        }

        /// <summary>
        /// The id equals the position, so ids are not tied to the strings and change meaning after
        /// UpdateData.
        /// </summary>
        public override long GetItemId(int position) => position;

        public override string this[int position]
        {
            get => items[position];
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            DropDownOptionViewHolder viewHolder;
            // A new row is inflated only when there is no recycled view to reuse.
            if (convertView == null) {
                convertView = layoutInflater.Inflate(Resource.Layout.DropDownViewOptionsListItem, null);
                // Caching the holder in Tag means FindViewById runs once per row view. Tag needs a
                // Java object, which is why the holder derives from Java.Lang.Object.
                convertView.Tag = viewHolder = new DropDownOptionViewHolder(convertView);
            } else
                viewHolder = convertView.Tag.JavaCast<DropDownOptionViewHolder>();

            viewHolder.OptionTextView.Text = items[position];

            return convertView;
        }

        public void UpdateData(IEnumerable<string> items)
        {
            CaltaviaApp.CheckUIThread();

            this.items.Clear();

            // A null argument leaves the list empty instead of failing.
            if (items != null)
                this.items.AddRange(items);

            NotifyDataSetChanged();
        }

        /// <summary>
        /// Holds the row's text view, so rebinding a recycled row skips the lookup.
        /// </summary>
        private sealed class DropDownOptionViewHolder : Java.Lang.Object
        {
            public TextView OptionTextView { get; }

            public DropDownOptionViewHolder(View itemView)
                => OptionTextView = itemView.FindViewById<TextView>(Resource.Id.drop_down_view_options_list_item_text_view);
        }
    }
}

// Stand-in of Xamarin.AndroidX.RecyclerView and Xamarin.AndroidX.SwipeRefreshLayout: a list view
// that holds one bound view holder per item of its adapter as its children (nothing is recycled
// or scrolled here), and the pull-to-refresh container.
using System;
using Android.Content;
using Android.Views;

namespace AndroidX.RecyclerView.Widget
{
    public class RecyclerView : ViewGroup
    {
        public RecyclerView(Context context) : base(context)
        {
        }

        private Adapter adapter;

        public virtual void SetLayoutManager(LayoutManager layout)
        {
        }

        /// <summary>Sets the adapter; its items are shown on the next pass of the UI loop (the layout pass).</summary>
        public virtual void SetAdapter(Adapter adapter)
        {
            this.adapter?.Detach(this);
            this.adapter = adapter;
            adapter?.Attach(this);
            RemoveAllViews();
            Android.OS.Looper.MainLooper.Post(() =>
            {
                if (this.adapter == adapter)
                    Rebuild();
            });
        }

        /// <summary>Creates and binds a holder for each item of the adapter, in order, as the children.</summary>
        internal void Rebuild()
        {
            RemoveAllViews();
            if (adapter == null)
                return;
            for (int position = 0; position < adapter.ItemCount; position++)
            {
                var holder = adapter.OnCreateViewHolder(this, adapter.GetItemViewType(position));
                holder.ItemViewType = adapter.GetItemViewType(position);
                adapter.OnBindViewHolder(holder, position);
                AddView(holder.ItemView);
            }
        }

        public abstract class Adapter : Java.Lang.Object
        {
            private readonly System.Collections.Generic.List<RecyclerView> views = new System.Collections.Generic.List<RecyclerView>();

            public abstract int ItemCount { get; }

            public virtual int GetItemViewType(int position) => 0;

            public virtual long GetItemId(int position) => -1;

            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);

            public abstract void OnBindViewHolder(ViewHolder holder, int position);

            internal void Attach(RecyclerView view) => views.Add(view);

            internal void Detach(RecyclerView view) => views.Remove(view);

            /// <summary>Shows the adapter's items again in every list it is set on.</summary>
            public void NotifyDataSetChanged()
            {
                foreach (var view in views.ToArray())
                    view.Rebuild();
            }
        }

        public abstract class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(View itemView)
            {
                ItemView = itemView ?? throw new ArgumentNullException(nameof(itemView));
            }

            public View ItemView { get; }

            /// <summary>The view type of the item the holder was made for.</summary>
            public int ItemViewType { get; internal set; }
        }

        public abstract class LayoutManager : Java.Lang.Object
        {
        }
    }

    /// <summary>Places the items in one vertical column.</summary>
    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public LinearLayoutManager(Context context)
        {
        }
    }
}

namespace AndroidX.SwipeRefreshLayout.Widget
{
    /// <summary>A container that asks for new data when pulled down; it shows a spinner while Refreshing.</summary>
    public class SwipeRefreshLayout : ViewGroup
    {
        public SwipeRefreshLayout(Context context) : base(context)
        {
        }

        public bool Refreshing { get; set; }

        /// <summary>Raised when the user pulls the content down; the spinner turns until Refreshing is set false.</summary>
        public event EventHandler Refresh;

        public int[] ColorSchemeResources { get; private set; } = Array.Empty<int>();

        public int ProgressBackgroundColorSchemeResource { get; private set; }

        public void SetColorSchemeResources(params int[] colorResIds) => ColorSchemeResources = colorResIds;

        public void SetProgressBackgroundColorSchemeResource(int colorRes) => ProgressBackgroundColorSchemeResource = colorRes;

        /// <summary>The pull-down gesture: starts the spinner and asks the listener for new data.</summary>
        internal void PerformRefresh()
        {
            Refreshing = true;
            Refresh?.Invoke(this, EventArgs.Empty);
        }
    }
}

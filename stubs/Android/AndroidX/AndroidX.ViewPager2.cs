// Stand-in of Xamarin.AndroidX.ViewPager2: a pager that shows one page of its adapter at a time
// (the current item) and tells its callbacks when another page is selected, and the adapter that
// makes each page a fragment. As the RecyclerView stand-in does, the pager holds a page for every
// item (nothing is recycled or scrolled here); the pages are made on the UI loop's next pass after
// the adapter is set, as the layout pass that places them would, each page a container view in
// the pager with its fragment added to the adapter's FragmentManager.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using AndroidX.Fragment.App;

namespace AndroidX.ViewPager2.Widget
{
    using RecyclerView = global::AndroidX.RecyclerView.Widget.RecyclerView;

    public sealed class ViewPager2 : ViewGroup
    {
        private readonly List<OnPageChangeCallback> callbacks = new List<OnPageChangeCallback>();
        private RecyclerView.Adapter adapter;
        private bool populatePending;

        public ViewPager2(Context context) : base(context)
        {
        }

        /// <summary>The adapter of the pages; setting it drops the pages shown and goes back to the first.</summary>
        public RecyclerView.Adapter Adapter
        {
            get => adapter;
            set
            {
                RemoveAllViews();
                adapter = value;
                CurrentItemIndex = 0;
                if (adapter != null && !populatePending)
                {
                    populatePending = true;
                    Android.OS.Looper.MainLooper.Post(Populate);
                }
            }
        }

        private int CurrentItemIndex { get; set; }

        /// <summary>The page shown; setting it selects the page with a smooth scroll.</summary>
        public int CurrentItem
        {
            get => CurrentItemIndex;
            set => SetCurrentItem(value, true);
        }

        /// <summary>
        /// Shows the page (clamped to the adapter's pages) and tells the callbacks it is selected;
        /// nothing happens without pages or when it is already shown. A smooth scroll reaches the
        /// page at once here.
        /// </summary>
        public void SetCurrentItem(int item, bool smoothScroll)
        {
            if (adapter == null || adapter.ItemCount <= 0)
                return;
            item = Math.Max(0, Math.Min(item, adapter.ItemCount - 1));
            if (item == CurrentItemIndex)
                return;
            CurrentItemIndex = item;
            foreach (var callback in callbacks.ToArray())
                callback.OnPageSelected(item);
        }

        public void RegisterOnPageChangeCallback(OnPageChangeCallback callback) => callbacks.Add(callback);

        /// <summary>Makes and binds a page for each item of the adapter, in order, as the pager's children.</summary>
        private void Populate()
        {
            populatePending = false;
            if (adapter == null || ChildCount > 0 || Context is Android.App.Activity { IsDestroyed: true })
                return;
            for (int position = 0; position < adapter.ItemCount; position++)
            {
                var holder = adapter.OnCreateViewHolder(this, adapter.GetItemViewType(position));
                AddView(holder.ItemView);
                adapter.OnBindViewHolder(holder, position);
            }
        }

        /// <summary>Told when a page is selected.</summary>
        public abstract class OnPageChangeCallback : Java.Lang.Object
        {
            public virtual void OnPageSelected(int position)
            {
            }
        }
    }
}

namespace AndroidX.ViewPager2.Adapter
{
    using RecyclerView = global::AndroidX.RecyclerView.Widget.RecyclerView;

    /// <summary>
    /// Pages that are fragments: the fragment of a page is made by CreateFragment the first time
    /// the page is bound, kept under the page's item id, and added (tag "f" + item id) to the
    /// FragmentManager of the activity the adapter was made for, in the page's container.
    /// </summary>
    public abstract class FragmentStateAdapter : RecyclerView.Adapter
    {
        private readonly FragmentManager fragmentManager;
        private readonly Dictionary<long, Fragment.App.Fragment> fragments = new Dictionary<long, Fragment.App.Fragment>();

        protected FragmentStateAdapter(FragmentActivity fragmentActivity) : this(fragmentActivity.SupportFragmentManager)
        {
        }

        private FragmentStateAdapter(FragmentManager fragmentManager)
        {
            this.fragmentManager = fragmentManager;
        }

        public abstract Fragment.App.Fragment CreateFragment(int position);

        /// <summary>A page's id is its position.</summary>
        public override long GetItemId(int position) => position;

        public sealed override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType) => FragmentViewHolder.Create(parent);

        public sealed override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var container = ((FragmentViewHolder)holder).Container;
            long itemId = GetItemId(position);
            if (!fragments.TryGetValue(itemId, out var fragment))
                fragments[itemId] = fragment = CreateFragment(position);

            if (!fragment.IsAdded)
            {
                fragmentManager.BeginTransaction().Add(container.Id, fragment, "f" + itemId).Commit();
            }
            else if (fragment.View != null && fragment.View.Parent != container)
            {
                (fragment.View.Parent as ViewGroup)?.RemoveView(fragment.View);
                container.AddView(fragment.View);
            }
        }
    }

    /// <summary>A page: the container its fragment's view goes in.</summary>
    public sealed class FragmentViewHolder : RecyclerView.ViewHolder
    {
        private FragmentViewHolder(Android.Widget.FrameLayout container) : base(container)
        {
        }

        public Android.Widget.FrameLayout Container => (Android.Widget.FrameLayout)ItemView;

        public static FragmentViewHolder Create(ViewGroup parent)
        {
            var container = new Android.Widget.FrameLayout(parent.Context)
            {
                Id = View.GenerateViewId(),
                SaveEnabled = false,
                LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent),
            };
            return new FragmentViewHolder(container);
        }
    }
}

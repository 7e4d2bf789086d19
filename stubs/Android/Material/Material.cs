// Stand-in of Google's Material components for Android (Xamarin.Google.Android.Material): the
// bottom navigation bar, which keeps its menu items, the selected one and the badges on them.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;

namespace Google.Android.Material.BottomNavigation
{
    public class BottomNavigationView : Google.Android.Material.Navigation.NavigationBarView
    {
        public BottomNavigationView(Context context) : base(context)
        {
        }
    }
}

namespace Google.Android.Material.Navigation
{
    public abstract class NavigationBarView : global::Android.Widget.FrameLayout
    {
        private readonly Dictionary<int, Google.Android.Material.Badge.BadgeDrawable> badges = new Dictionary<int, Google.Android.Material.Badge.BadgeDrawable>();
        private int selectedItemId;

        protected NavigationBarView(Context context) : base(context)
        {
        }

        /// <summary>Raised when an item is selected, by a tap or by setting SelectedItemId.</summary>
        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        /// <summary>The selected item; setting it selects the item as a tap does and tells ItemSelected.</summary>
        public int SelectedItemId
        {
            get => selectedItemId;
            set
            {
                var args = new ItemSelectedEventArgs(new global::Android.Views.MenuItem(value, null));
                ItemSelected?.Invoke(this, args);
                if (ItemSelected == null || args.Handled)
                    selectedItemId = value;
            }
        }

        /// <summary>The badge shown on an item, made visible when first asked for.</summary>
        public Google.Android.Material.Badge.BadgeDrawable GetOrCreateBadge(int menuItemId)
        {
            if (!badges.TryGetValue(menuItemId, out var badge))
                badges[menuItemId] = badge = new Google.Android.Material.Badge.BadgeDrawable();
            return badge;
        }

        public void RemoveBadge(int menuItemId) => badges.Remove(menuItemId);

        public class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(IMenuItem item)
            {
                Item = item;
            }

            public IMenuItem Item { get; }

            /// <summary>Whether the handler takes the selection (the item is then shown selected).</summary>
            public bool Handled { get; set; }
        }
    }
}

namespace Google.Android.Material.Badge
{
    /// <summary>A count shown on a navigation item.</summary>
    public class BadgeDrawable : Java.Lang.Object
    {
        public int Number { get; set; }

        public bool IsVisible { get; private set; } = true;

        public void SetVisible(bool visible) => IsVisible = visible;
    }
}

// Stand-in of Google's Material tabs (Xamarin.Google.Android.Material): a row of tabs with one
// selected, the TabItem children a layout declares them with, and the mediator that keeps a
// TabLayout and a ViewPager2 on the same page.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;

namespace Google.Android.Material.Tabs
{
    /// <summary>
    /// Tabs in a row, at most one selected. The first tab added is selected; selecting another
    /// tells TabUnselected of the old one, then TabSelected of the new one; selecting the selected
    /// one tells TabReselected. In a layout, each TabItem child becomes a tab.
    /// </summary>
    public class TabLayout : global::Android.Widget.FrameLayout
    {
        private readonly List<Tab> tabs = new List<Tab>();
        private readonly List<IOnTabSelectedListener> listeners = new List<IOnTabSelectedListener>();
        private Tab selectedTab;

        public TabLayout(Context context) : base(context)
        {
        }

        public event EventHandler<TabSelectedEventArgs> TabSelected;
        public event EventHandler<TabUnselectedEventArgs> TabUnselected;
        public event EventHandler<TabReselectedEventArgs> TabReselected;

        public int TabCount => tabs.Count;

        /// <summary>The selected tab's position, -1 for none.</summary>
        public int SelectedTabPosition => selectedTab?.Position ?? -1;

        /// <summary>The tab at the position, null if there is none.</summary>
        public Tab GetTabAt(int index) => index >= 0 && index < tabs.Count ? tabs[index] : null;

        public Tab NewTab() => new Tab { Parent = this };

        public void AddTab(Tab tab) => AddTab(tab, tabs.Count == 0);

        public void AddTab(Tab tab, bool setSelected)
        {
            if (tab.Parent != this)
                throw new global::Java.Lang.IllegalArgumentException("Tab belongs to a different TabLayout.");
            tab.Position = tabs.Count;
            tabs.Add(tab);
            if (setSelected)
                tab.Select();
        }

        public void RemoveAllTabs()
        {
            foreach (var tab in tabs)
                tab.Position = -1;
            tabs.Clear();
            selectedTab = null;
        }

        public void SelectTab(Tab tab)
        {
            var current = selectedTab;
            if (current == tab)
            {
                if (tab != null)
                    Dispatch(l => l.OnTabReselected(tab), () => TabReselected?.Invoke(this, new TabReselectedEventArgs(tab)));
                return;
            }
            if (current != null)
                Dispatch(l => l.OnTabUnselected(current), () => TabUnselected?.Invoke(this, new TabUnselectedEventArgs(current)));
            selectedTab = tab;
            if (tab != null)
                Dispatch(l => l.OnTabSelected(tab), () => TabSelected?.Invoke(this, new TabSelectedEventArgs(tab)));
        }

        public void AddOnTabSelectedListener(IOnTabSelectedListener listener)
        {
            if (!listeners.Contains(listener))
                listeners.Add(listener);
        }

        private void Dispatch(Action<IOnTabSelectedListener> toListener, Action toEvent)
        {
            foreach (var listener in listeners.ToArray())
                toListener(listener);
            toEvent();
        }

        /// <summary>A TabItem becomes a tab with its text; a tab layout takes no other child.</summary>
        public override void AddView(View child, LayoutParams @params)
        {
            if (child is not TabItem item)
                throw new global::Java.Lang.IllegalArgumentException("Only TabItem instances can be added to TabLayout");
            var tab = NewTab();
            if (item.Text != null)
                tab.SetText(item.Text);
            AddTab(tab);
        }

        public interface IOnTabSelectedListener : global::Android.Runtime.IJavaObject
        {
            void OnTabReselected(Tab tab);

            void OnTabSelected(Tab tab);

            void OnTabUnselected(Tab tab);
        }

        public class TabSelectedEventArgs : EventArgs
        {
            public TabSelectedEventArgs(Tab tab) => Tab = tab;

            public Tab Tab { get; }
        }

        public class TabUnselectedEventArgs : EventArgs
        {
            public TabUnselectedEventArgs(Tab tab)
            {
            }
        }

        public class TabReselectedEventArgs : EventArgs
        {
            public TabReselectedEventArgs(Tab tab)
            {
            }
        }

        /// <summary>One tab: its text and its place in the layout (-1 until it is added).</summary>
        public class Tab : global::Java.Lang.Object
        {
            internal Tab()
            {
            }

            public TabLayout Parent { get; internal set; }

            public int Position { get; internal set; } = -1;

            public string Text { get; private set; }

            public Tab SetText(string text)
            {
                Text = text;
                return this;
            }

            public void Select()
            {
                if (Parent == null)
                    throw new global::Java.Lang.IllegalArgumentException("Tab not attached to a TabLayout");
                Parent.SelectTab(this);
            }
        }
    }

    /// <summary>A tab declared in a layout; the TabLayout it is put in makes a tab of it and does not keep it.</summary>
    public sealed class TabItem : View
    {
        public TabItem(Context context) : base(context)
        {
        }

        public string Text { get; set; }
    }

    /// <summary>
    /// Keeps a TabLayout and a ViewPager2 together: on Attach it makes one tab per page (each
    /// configured by the strategy), selects the tab of the current page, then selecting a tab
    /// shows its page and showing a page selects its tab.
    /// </summary>
    public sealed class TabLayoutMediator : global::Java.Lang.Object
    {
        private readonly TabLayout tabLayout;
        private readonly AndroidX.ViewPager2.Widget.ViewPager2 viewPager;
        private readonly bool smoothScroll;
        private readonly ITabConfigurationStrategy tabConfigurationStrategy;

        public TabLayoutMediator(TabLayout tabLayout, AndroidX.ViewPager2.Widget.ViewPager2 viewPager, ITabConfigurationStrategy tabConfigurationStrategy)
            : this(tabLayout, viewPager, true, tabConfigurationStrategy)
        {
        }

        public TabLayoutMediator(TabLayout tabLayout, AndroidX.ViewPager2.Widget.ViewPager2 viewPager, bool smoothScroll, ITabConfigurationStrategy tabConfigurationStrategy)
        {
            this.tabLayout = tabLayout;
            this.viewPager = viewPager;
            this.smoothScroll = smoothScroll;
            this.tabConfigurationStrategy = tabConfigurationStrategy;
        }

        public bool IsAttached { get; private set; }

        public void Attach()
        {
            if (IsAttached)
                throw new InvalidOperationException("TabLayoutMediator is already attached");
            var adapter = viewPager.Adapter
                ?? throw new InvalidOperationException("TabLayoutMediator attached before ViewPager2 has an adapter");
            IsAttached = true;

            viewPager.RegisterOnPageChangeCallback(new PageCallback(tabLayout));
            tabLayout.AddOnTabSelectedListener(new TabListener(viewPager, smoothScroll));

            tabLayout.RemoveAllTabs();
            for (int i = 0; i < adapter.ItemCount; i++)
            {
                var tab = tabLayout.NewTab();
                tabConfigurationStrategy.OnConfigureTab(tab, i);
                tabLayout.AddTab(tab, false);
            }
            if (adapter.ItemCount > 0)
            {
                int current = Math.Min(viewPager.CurrentItem, tabLayout.TabCount - 1);
                if (current != tabLayout.SelectedTabPosition)
                    tabLayout.SelectTab(tabLayout.GetTabAt(current));
            }
        }

        /// <summary>Configures a tab (its text, for one) for the page at the position.</summary>
        public interface ITabConfigurationStrategy : global::Android.Runtime.IJavaObject
        {
            void OnConfigureTab(TabLayout.Tab tab, int position);
        }

        private sealed class PageCallback : AndroidX.ViewPager2.Widget.ViewPager2.OnPageChangeCallback
        {
            private readonly TabLayout tabLayout;

            public PageCallback(TabLayout tabLayout) => this.tabLayout = tabLayout;

            public override void OnPageSelected(int position)
            {
                if (tabLayout.SelectedTabPosition != position && position < tabLayout.TabCount)
                    tabLayout.SelectTab(tabLayout.GetTabAt(position));
            }
        }

        private sealed class TabListener : global::Java.Lang.Object, TabLayout.IOnTabSelectedListener
        {
            private readonly AndroidX.ViewPager2.Widget.ViewPager2 viewPager;
            private readonly bool smoothScroll;

            public TabListener(AndroidX.ViewPager2.Widget.ViewPager2 viewPager, bool smoothScroll)
            {
                this.viewPager = viewPager;
                this.smoothScroll = smoothScroll;
            }

            public void OnTabSelected(TabLayout.Tab tab) => viewPager.SetCurrentItem(tab.Position, smoothScroll);

            public void OnTabReselected(TabLayout.Tab tab)
            {
            }

            public void OnTabUnselected(TabLayout.Tab tab)
            {
            }
        }
    }
}

// Stand-in of Mono.Android's Android.Widget lists whose items can be checked (AbsListView, GridView) and pop-up windows (PopupWindow): they keep the state the app sets; nothing is drawn.
using System.Collections.Generic;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public enum ChoiceMode
    {
        None = 0,
        Single = 1,
        Multiple = 2,
        MultipleModal = 3,
    }

    /// <summary>A list of item views whose items can be checked, one or many by the choice mode.</summary>
    public abstract class AbsListView : AdapterView
    {
        private readonly SortedSet<int> checkedPositions = new SortedSet<int>();
        private ChoiceMode choiceMode;

        protected AbsListView(Context context) : base(context)
        {
        }

        private IAdapter adapter;

        public IAdapter Adapter
        {
            get => adapter;
            set
            {
                if (adapter is BaseAdapter old)
                    old.DataSetChanged -= Populate;
                adapter = value;
                if (adapter is BaseAdapter now)
                    now.DataSetChanged += Populate;
                Populate();
            }
        }

        /// <summary>One view per item of the adapter, made again whenever the data changes.</summary>
        private void Populate()
        {
            RemoveAllViews();
            for (int i = 0; i < (adapter?.Count ?? 0); i++)
                AddView(adapter.GetView(i, null, this));
        }

        /// <summary>Changing the mode clears the checked items.</summary>
        public ChoiceMode ChoiceMode
        {
            get => choiceMode;
            set
            {
                choiceMode = value;
                checkedPositions.Clear();
            }
        }

        /// <summary>Checks or unchecks an item; in single choice mode checking one unchecks the other. Without a choice mode nothing is checked.</summary>
        public void SetItemChecked(int position, bool value)
        {
            if (choiceMode == ChoiceMode.None)
                return;
            if (value && choiceMode == ChoiceMode.Single)
                checkedPositions.Clear();
            if (value)
                checkedPositions.Add(position);
            else
                checkedPositions.Remove(position);
        }

        /// <summary>A tap checks the item (single choice) or flips it (multiple choice), then goes to the listeners.</summary>
        public override bool PerformItemClick(View view, int position, long id)
        {
            if (choiceMode == ChoiceMode.Single)
                SetItemChecked(position, true);
            else if (choiceMode == ChoiceMode.Multiple || choiceMode == ChoiceMode.MultipleModal)
                SetItemChecked(position, !checkedPositions.Contains(position));
            return base.PerformItemClick(view, position, id) || choiceMode != ChoiceMode.None;
        }
    }

    /// <summary>Holds one view per item of its adapter, in a grid.</summary>
    public class GridView : AbsListView
    {
        public GridView(Context context) : base(context)
        {
        }
    }

    /// <summary>A window floating over the activity with its own content view, shown below an anchor view until dismissed.</summary>
    public class PopupWindow : Java.Lang.Object
    {
        private IOnDismissListener onDismissListener;

        public PopupWindow(View contentView, int width, int height)
        {
            ContentView = contentView;
        }

        public View ContentView { get; set; }

        /// <summary>Whether a touch outside the window dismisses it.</summary>
        public bool OutsideTouchable { get; set; }

        /// <summary>Whether the window takes the focus (and the keys) while shown.</summary>
        public bool Focusable { get; set; }

        public float Elevation { get; set; }
        public Android.Graphics.Drawables.Drawable Background { get; private set; }
        public bool IsShowing { get; private set; }

        public void SetBackgroundDrawable(Android.Graphics.Drawables.Drawable background) => Background = background;

        public void SetOnDismissListener(IOnDismissListener onDismissListener) => this.onDismissListener = onDismissListener;

        /// <summary>Shows the window below the anchor; a window already showing, or without content, stays as it is.</summary>
        public void ShowAsDropDown(View anchor)
        {
            if (IsShowing || ContentView == null)
                return;
            IsShowing = true;
        }

        /// <summary>Closes the window and tells the dismiss listener.</summary>
        public void Dismiss()
        {
            if (!IsShowing)
                return;
            IsShowing = false;
            onDismissListener?.OnDismiss();
        }

        public interface IOnDismissListener : Android.Runtime.IJavaObject
        {
            void OnDismiss();
        }
    }
}

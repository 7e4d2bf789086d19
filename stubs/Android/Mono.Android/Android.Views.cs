// Stand-in of Mono.Android's Android.Views: views hold their state and their place in the tree;
// nothing is drawn. Also the window manager's display sizes, animations and the input method
// manager, which do nothing here.
using System;
using System.Collections.Generic;
using Android.Content;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8,
    }

    [Flags]
    public enum GravityFlags
    {
        NoGravity = 0,
        Left = 3,
        Right = 5,
        Top = 48,
        Bottom = 80,
        Center = 17,
    }

    public class ContextThemeWrapper : ContextWrapper
    {
    }

    public interface IViewParent : Android.Runtime.IJavaObject
    {
    }

    public class View : Java.Lang.Object
    {
        public View(Context context)
        {
            Context = context;
        }

        public Context Context { get; }
        public int Id { get; set; }
        public ViewStates Visibility { get; set; }
        public IViewParent Parent { get; internal set; }
        public int BackgroundResource { get; private set; }
        public Animations.Animation Animation { get; private set; }

        public event EventHandler Click;

        public bool PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null;
        }

        public void SetBackgroundResource(int resid) => BackgroundResource = resid;

        public void StartAnimation(Animations.Animation animation) => Animation = animation;

        /// <summary>Layout passes are not run here.</summary>
        public void RequestLayout()
        {
        }

        public T FindViewById<T>(int id) where T : View => (T)FindViewTraversal(id);

        internal virtual View FindViewTraversal(int id) => Id == id ? this : null;
    }

    public class ViewGroup : View, IViewParent
    {
        private readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
        }

        public int ChildCount => children.Count;

        public View GetChildAt(int index) => children[index];

        public void AddView(View child) => AddView(child, null);

        public void AddView(View child, LayoutParams @params)
        {
            children.Add(child);
            child.Parent = this;
        }

        internal override View FindViewTraversal(int id)
        {
            if (Id == id)
                return this;
            foreach (var child in children)
            {
                var found = child.FindViewTraversal(id);
                if (found != null)
                    return found;
            }
            return null;
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; }
            public int Height { get; }
        }
    }

    public class LayoutInflater : Java.Lang.Object
    {
        public LayoutInflater(Context context)
        {
            Context = context;
        }

        public Context Context { get; }
    }

    public interface IWindowManager : Android.Runtime.IJavaObject
    {
        Display DefaultDisplay { get; }
        WindowMetrics CurrentWindowMetrics { get; }
    }

    /// <summary>The device's screen: 1080 x 2340 pixels.</summary>
    public class Display : Java.Lang.Object
    {
        internal const int Width = 1080;
        internal const int Height = 2340;

        public void GetMetrics(Android.Util.DisplayMetrics outMetrics)
        {
            outMetrics.WidthPixels = Width;
            outMetrics.HeightPixels = Height;
        }
    }

    public sealed class WindowMetrics : Java.Lang.Object
    {
        public Android.Graphics.Rect Bounds => new Android.Graphics.Rect(0, 0, Display.Width, Display.Height);
    }
}

namespace Android.Views.Animations
{
    public class Animation : Java.Lang.Object
    {
        internal Animation(int resourceId)
        {
            ResourceId = resourceId;
        }

        public int ResourceId { get; }
    }

    public static class AnimationUtils
    {
        public static Animation LoadAnimation(Context context, int id) => new Animation(id);
    }
}

namespace Android.Views.InputMethods
{
    public class InputMethodManager : Java.Lang.Object
    {
    }
}

// Stand-in of Mono.Android's Android.Views: views hold their state and their place in the tree;
// nothing is drawn. Also the window manager's display sizes, animations and the input method
// manager, which do nothing here.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;

namespace Android.Views
{
    public enum FocusSearchDirection
    {
        Backward = 1,
        Forward = 2,
        Left = 17,
        Up = 33,
        Right = 66,
        Down = 130,
    }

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

    [Flags]
    public enum WindowManagerFlags
    {
        DrawsSystemBarBackgrounds = unchecked((int)0x80000000),
    }

    /// <summary>The activity's window: its flags and the status bar colour it asks for.</summary>
    public class Window : Java.Lang.Object
    {
        public WindowManagerFlags Flags { get; private set; }
        public int StatusBarColor { get; private set; }

        /// <summary>The top view of the window: the activity's content frame here.</summary>
        public View DecorView { get; internal set; }

        public void AddFlags(WindowManagerFlags flags) => Flags |= flags;

        public void SetStatusBarColor(Android.Graphics.Color color) => StatusBarColor = color.ToArgb();
    }

    public interface IMenuItem : Android.Runtime.IJavaObject
    {
        int ItemId { get; }

        bool IsVisible { get; }

        bool IsEnabled { get; }

        IMenuItem SetVisible(bool visible);

        IMenuItem SetEnabled(bool enabled);
    }

    /// <summary>The items of an options menu, in the order they were added.</summary>
    public interface IMenu : Android.Runtime.IJavaObject
    {
        IMenuItem Add(int groupId, int itemId, int order, int titleRes);

        IMenuItem FindItem(int id);

        IMenuItem GetItem(int index);

        int Size();
    }

    /// <summary>An activity's options menu; an item shows its title.</summary>
    internal sealed class Menu : Java.Lang.Object, IMenu
    {
        private readonly Context context;
        private readonly List<MenuItem> items = new List<MenuItem>();

        internal Menu(Context context)
        {
            this.context = context;
        }

        public IMenuItem Add(int groupId, int itemId, int order, int titleRes) => Add(itemId, titleRes == 0 ? null : context.GetString(titleRes));

        internal IMenuItem Add(int itemId, string title)
        {
            var item = new MenuItem(itemId, title);
            items.Add(item);
            return item;
        }

        public IMenuItem FindItem(int id) => items.FirstOrDefault(i => i.ItemId == id);

        public IMenuItem GetItem(int index) => items[index];

        public int Size() => items.Count;

        public void Clear() => items.Clear();
    }

    internal sealed class MenuItem : Java.Lang.Object, IMenuItem
    {
        internal MenuItem(int itemId, string title)
        {
            ItemId = itemId;
            Title = title;
        }

        public int ItemId { get; }

        internal string Title { get; }

        /// <summary>A hidden item is not shown; a disabled one is shown but takes no tap.</summary>
        public bool IsVisible { get; private set; } = true;

        public bool IsEnabled { get; private set; } = true;

        public IMenuItem SetVisible(bool visible)
        {
            IsVisible = visible;
            return this;
        }

        public IMenuItem SetEnabled(bool enabled)
        {
            IsEnabled = enabled;
            return this;
        }
    }

    /// <summary>Fills a menu from a menu resource: each item element with its android:id and android:title.</summary>
    public class MenuInflater : Java.Lang.Object
    {
        private readonly Context context;

        public MenuInflater(Context context)
        {
            this.context = context;
        }

        public void Inflate(int menuRes, IMenu menu)
        {
            var ns = Android.Content.Res.Resources.AndroidNs;
            foreach (var element in context.Resources.GetMenu(menuRes).Root.Elements("item"))
            {
                var id = (string)element.Attribute(ns + "id");
                var title = (string)element.Attribute(ns + "title");
                int itemId = id == null ? 0 : context.Resources.GetIdentifier(id.Substring(id.IndexOf('/') + 1), "id");
                string text = title != null && title.StartsWith("@string/")
                    ? context.Resources.GetString(context.Resources.GetIdentifier(title.Substring(8), "string"))
                    : title;
                if (menu is Menu own)
                    own.Add(itemId, text);
                else
                    menu.Add(0, itemId, 0, 0);
            }
        }
    }

    public interface IViewParent : Android.Runtime.IJavaObject
    {
        IViewParent Parent { get; }
    }

    public partial class View : Java.Lang.Object
    {
        public View(Context context)
        {
            Context = context;
        }

        public View(Context context, Android.Util.IAttributeSet attrs, int defStyleAttr, int defStyleRes) : this(context)
        {
        }

        protected View(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public Context Context { get; }
        public Android.Content.Res.Resources Resources => Context.Resources;
        public int Id { get; set; }
        public ViewStates Visibility { get; set; }
        public IViewParent Parent { get; internal set; }

        /// <summary>The token of the window the view is in (its activity's, through the context).</summary>
        public Android.OS.IBinder WindowToken => null;
        public int BackgroundResource { get; private set; }
        public Animations.Animation Animation { get; private set; }

        public virtual bool Enabled { get; set; } = true;

        /// <summary>The state set of a view in no particular state.</summary>
        protected static IList<int> EmptyStateSet { get; } = Array.Empty<int>();

        /// <summary>
        /// Nothing is drawn here, so no view is ever attached to a window (as no layout pass or
        /// pre-draw runs): false, and OnAttachedToWindow is not called.
        /// </summary>
        public bool IsAttachedToWindow => false;

        protected virtual void OnAttachedToWindow()
        {
        }

        public int PaddingLeft { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingRight { get; private set; }
        public int PaddingBottom { get; private set; }

        public void SetPadding(int left, int top, int right, int bottom)
        {
            PaddingLeft = left;
            PaddingTop = top;
            PaddingRight = right;
            PaddingBottom = bottom;
        }

        public int MeasuredWidth { get; private set; }
        public int MeasuredHeight { get; private set; }

        /// <summary>Measures the view: an exact spec gives its size; the view has no content to size it otherwise, so 0.</summary>
        public void Measure(int widthMeasureSpec, int heightMeasureSpec)
        {
            MeasuredWidth = MeasureSpec.GetMode(widthMeasureSpec) == MeasureSpecMode.Exactly ? MeasureSpec.GetSize(widthMeasureSpec) : 0;
            MeasuredHeight = MeasureSpec.GetMode(heightMeasureSpec) == MeasureSpecMode.Exactly ? MeasureSpec.GetSize(heightMeasureSpec) : 0;
        }

        /// <summary>A size and a mode packed in one int: the mode in the top two bits.</summary>
        public static class MeasureSpec
        {
            private const int ModeMask = 3 << 30;

            public static int MakeMeasureSpec(int size, [Android.Runtime.GeneratedEnum] MeasureSpecMode mode) => (size & ~ModeMask) | ((int)mode & ModeMask);

            public static MeasureSpecMode GetMode(int measureSpec) => (MeasureSpecMode)(measureSpec & ModeMask);

            public static int GetSize(int measureSpec) => measureSpec & ~ModeMask;
        }

        /// <summary>An object the app keeps with the view.</summary>
        public Java.Lang.Object Tag { get; set; }

        public float TranslationX { get; set; }
        public float TranslationY { get; set; }
        public float ScaleY { get; set; } = 1f;

        /// <summary>Animates the view's properties; nothing is drawn here, so each reaches its end value at once.</summary>
        public ViewPropertyAnimator Animate() => new ViewPropertyAnimator(this);

        /// <summary>Whether the view's content is clipped to its outline (its background's shape).</summary>
        public bool ClipToOutline { get; set; }

        /// <summary>The layout parameters the parent places the view by.</summary>
        public virtual ViewGroup.LayoutParams LayoutParameters { get; set; }

        /// <summary>The view's edges in its parent, in pixels, as the last Layout call set them (0 until one runs).</summary>
        public int Left { get; set; }
        public int Top { get; set; }
        public int Right { get; set; }
        public int Bottom { get; set; }
        public int Width => Right - Left;
        public int Height => Bottom - Top;

        /// <summary>Raised when the view gains or loses the focus.</summary>
        public event EventHandler<FocusChangeEventArgs> FocusChange;

        public bool IsFocused { get; private set; }

        /// <summary>Gives the view the focus and tells FocusChange.</summary>
        public bool RequestFocus()
        {
            if (!IsFocused)
            {
                IsFocused = true;
                FocusChange?.Invoke(this, new FocusChangeEventArgs(true));
            }
            return true;
        }

        /// <summary>Takes the focus from the view and tells FocusChange.</summary>
        public void ClearFocus()
        {
            if (IsFocused)
            {
                IsFocused = false;
                FocusChange?.Invoke(this, new FocusChangeEventArgs(false));
            }
        }

        public class FocusChangeEventArgs : EventArgs
        {
            public FocusChangeEventArgs(bool hasFocus)
            {
                HasFocus = hasFocus;
            }

            public bool HasFocus { get; }
        }

        /// <summary>Raised when a layout pass moves the view's edges.</summary>
        public event EventHandler<LayoutChangeEventArgs> LayoutChange;

        /// <summary>Places the view at the given edges, lays out its content and reports a move to LayoutChange.</summary>
        public virtual void Layout(int l, int t, int r, int b)
        {
            int oldLeft = Left, oldTop = Top, oldRight = Right, oldBottom = Bottom;
            bool changed = l != oldLeft || t != oldTop || r != oldRight || b != oldBottom;
            Left = l;
            Top = t;
            Right = r;
            Bottom = b;
            OnLayout(changed, l, t, r, b);
            if (changed)
            {
                LayoutChange?.Invoke(this, new LayoutChangeEventArgs(this, l, t, r, b, oldLeft, oldTop, oldRight, oldBottom));
                foreach (var listener in layoutChangeListeners.ToArray())
                    listener.OnLayoutChange(this, l, t, r, b, oldLeft, oldTop, oldRight, oldBottom);
            }
        }

        private readonly List<IOnLayoutChangeListener> layoutChangeListeners = new List<IOnLayoutChangeListener>();

        public void AddOnLayoutChangeListener(IOnLayoutChangeListener listener) => layoutChangeListeners.Add(listener);

        public void RemoveOnLayoutChangeListener(IOnLayoutChangeListener listener) => layoutChangeListeners.Remove(listener);

        public interface IOnLayoutChangeListener : Android.Runtime.IJavaObject
        {
            void OnLayoutChange(View v, int left, int top, int right, int bottom, int oldLeft, int oldTop, int oldRight, int oldBottom);
        }

        protected virtual void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
        }

        /// <summary>Queues the action on the main thread's looper.</summary>
        public bool Post(Action action)
        {
            Android.OS.Looper.MainLooper.Post(action);
            return true;
        }

        public class LayoutChangeEventArgs : EventArgs
        {
            public LayoutChangeEventArgs(View v, int left, int top, int right, int bottom, int oldLeft, int oldTop, int oldRight, int oldBottom)
            {
                Top = top;
                Bottom = bottom;
                OldTop = oldTop;
                OldBottom = oldBottom;
            }

            public int Top { get; }
            public int Bottom { get; }
            public int OldTop { get; }
            public int OldBottom { get; }
        }

        public event EventHandler Click;

        /// <summary>The listener set with SetOnClickListener; it is told of each click after the Click handlers.</summary>
        private IOnClickListener onClickListener;

        public void SetOnClickListener(IOnClickListener l)
        {
            Clickable = true;
            onClickListener = l;
        }

        /// <summary>Calls the click handlers and the click listener; a disabled view takes no click.</summary>
        public virtual bool PerformClick()
        {
            if (!Enabled)
                return false;
            Click?.Invoke(this, EventArgs.Empty);
            onClickListener?.OnClick(this);
            return Click != null || onClickListener != null;
        }

        public interface IOnClickListener : Android.Runtime.IJavaObject
        {
            void OnClick(View v);
        }

        public void SetBackgroundResource(int resid) => BackgroundResource = resid;

        /// <summary>The plain colour (ARGB) set as the background, 0 for none.</summary>
        public int BackgroundColor { get; private set; }

        public virtual void SetBackgroundColor(Android.Graphics.Color color) => BackgroundColor = color.ToArgb();

        /// <summary>Runs the animation: it starts and ends on the next pass of the UI loop, unless cleared or replaced first.</summary>
        public void StartAnimation(Animations.Animation animation)
        {
            Animation = animation;
            Android.OS.Looper.MainLooper.Post(() =>
            {
                if (Animation == animation)
                    animation.Run();
            });
        }

        /// <summary>Drops the view's animation before it runs.</summary>
        public void ClearAnimation() => Animation = null;


        /// <summary>Layout passes are not run here.</summary>
        public void RequestLayout()
        {
        }

        public T FindViewById<T>(int id) where T : View => (T)FindViewTraversal(id);

        public View FindViewById(int id) => FindViewTraversal(id);

        private ViewTreeObserver viewTreeObserver;

        /// <summary>The observer of the tree the view is in; each view keeps its own here.</summary>
        public ViewTreeObserver ViewTreeObserver => viewTreeObserver ??= new ViewTreeObserver();

        internal virtual View FindViewTraversal(int id) => Id == id ? this : null;
    }

    /// <summary>
    /// Takes the listeners told before the tree is drawn. Nothing is drawn here, so a pre-draw
    /// listener is neither kept nor asked.
    /// </summary>
    public sealed class ViewTreeObserver : Java.Lang.Object
    {
        public void AddOnPreDrawListener(IOnPreDrawListener listener)
        {
        }

        public interface IOnPreDrawListener : Android.Runtime.IJavaObject
        {
            bool OnPreDraw();
        }
    }

    public sealed class ViewPropertyAnimator : Java.Lang.Object
    {
        private readonly View view;

        internal ViewPropertyAnimator(View view)
        {
            this.view = view;
        }

        public long Duration { get; private set; }

        public ViewPropertyAnimator SetDuration(long duration)
        {
            Duration = duration;
            return this;
        }

        public ViewPropertyAnimator ScaleY(float value)
        {
            view.ScaleY = value;
            return this;
        }

        public ViewPropertyAnimator TranslationX(float value)
        {
            view.TranslationX = value;
            return this;
        }

        public ViewPropertyAnimator TranslationY(float value)
        {
            view.TranslationY = value;
            return this;
        }

        /// <summary>The listener hears the animation start and end on the next pass of the UI loop.</summary>
        public ViewPropertyAnimator SetListener(Android.Animation.Animator.IAnimatorListener listener)
        {
            if (listener != null)
            {
                var animation = new Android.Animation.ValueAnimator { Duration = Duration };
                Android.OS.Looper.MainLooper.Post(() =>
                {
                    listener.OnAnimationStart(animation);
                    listener.OnAnimationEnd(animation);
                });
            }
            return this;
        }
    }

    public partial class ViewGroup : View, IViewParent
    {
        private readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
        }

        public int ChildCount => children.Count;

        public View GetChildAt(int index) => children[index];

        public void RemoveViewAt(int index)
        {
            children[index].Parent = null;
            children.RemoveAt(index);
        }

        public void AddView(View child) => AddView(child, null);

        public void RemoveView(View view)
        {
            if (children.Remove(view))
                view.Parent = null;
        }

        public void RemoveAllViews()
        {
            foreach (var child in children)
                child.Parent = null;
            children.Clear();
        }

        public virtual void AddView(View child, LayoutParams @params)
        {
            children.Add(child);
            child.Parent = this;
            if (@params != null)
                child.LayoutParameters = @params;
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

            public int Width { get; set; }
            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height)
            {
            }

            public int LeftMargin { get; set; }
            public int TopMargin { get; set; }
            public int RightMargin { get; set; }
            public int BottomMargin { get; set; }

            public void SetMargins(int left, int top, int right, int bottom)
            {
                LeftMargin = left;
                TopMargin = top;
                RightMargin = right;
                BottomMargin = bottom;
            }
        }
    }

    /// <summary>
    /// Builds a view tree from a layout resource: each element becomes the view class it names (a
    /// widget of Android.Widget or Android.Views, or a class by its full name), and android:id
    /// "@+id/x" becomes the id Resource.Id.x; an include element brings in another layout.
    /// </summary>
    public class LayoutInflater : Java.Lang.Object
    {
        public LayoutInflater(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        /// <summary>The fragment whose view this inflater builds: fragment elements become its children.</summary>
        internal AndroidX.Fragment.App.Fragment Fragment { get; set; }

        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        public static LayoutInflater FromContext(Context context) => From(context);

        /// <summary>
        /// The layout's view tree; with a root, the tree's top view gets its layout parameters from
        /// the root (and is added to it when attachToRoot).
        /// </summary>
        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var element = Context.Resources.GetLayout(resource).Root;
            var view = Build(element);
            if (root != null)
            {
                var layoutParams = root.GenerateLayoutParams(element, Context.Resources);
                if (attachToRoot)
                    root.AddView(view, layoutParams);
                else
                    view.LayoutParameters = layoutParams;
            }
            return view;
        }

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        private View Build(System.Xml.Linq.XElement element)
        {
            if (element.Name.LocalName == "fragment")
                return BuildFragment(element);
            // An include element stands for the tree of the layout it names.
            if (element.Name.LocalName == "include")
                return Build(Context.Resources.GetLayout(Context.Resources.GetIdentifier((string)element.Attribute("layout"), "layout", null)).Root);
            var typeName = element.Name.LocalName;
            var type = Type.GetType(typeName) ?? AppDomain.CurrentDomain.GetAssemblies()
                .Select(a => a.GetType(typeName) ?? a.GetType("Android.Widget." + typeName) ?? a.GetType("Android.Views." + typeName))
                .FirstOrDefault(t => t != null)
                ?? throw new InvalidOperationException("Binary XML file: error inflating class " + typeName);
            var view = type.GetConstructor(new[] { typeof(Context), typeof(Android.Util.IAttributeSet) }) is { } withAttrs
                ? (View)withAttrs.Invoke(new object[] { Context, new Android.Util.XmlAttributeSet(element) })
                : (View)Activator.CreateInstance(type, Context);
            var id = (string)element.Attribute(Android.Content.Res.Resources.AndroidNs + "id");
            if (id != null)
                view.Id = Context.Resources.GetIdentifier(id.Substring(id.IndexOf('/') + 1), "id");
            var text = (string)element.Attribute(Android.Content.Res.Resources.AndroidNs + "text");
            if (view is Android.Widget.TextView textView && text != null)
                textView.Text = text.StartsWith("@string/") ? Context.Resources.GetString(Context.Resources.GetIdentifier(text.Substring(8), "string")) : text;
            var visibility = (string)element.Attribute(Android.Content.Res.Resources.AndroidNs + "visibility");
            if (visibility != null)
                view.Visibility = visibility == "gone" ? ViewStates.Gone : visibility == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
            if (view is ViewGroup group)
            {
                foreach (var child in element.Elements())
                    group.AddView(Build(child), group.GenerateLayoutParams(child, Context.Resources));
            }
            return view;
        }

        /// <summary>
        /// A fragment element: the fragment its class names is made and added at once to the
        /// fragments of the activity (or of the fragment whose view this is), its view inside a
        /// frame that takes the element's id.
        /// </summary>
        private View BuildFragment(System.Xml.Linq.XElement element)
        {
            var typeName = (string)element.Attribute("class") ?? (string)element.Attribute(Android.Content.Res.Resources.AndroidNs + "name");
            var type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(typeName)).FirstOrDefault(t => t != null)
                ?? throw new InvalidOperationException("Binary XML file: error inflating class fragment " + typeName);
            var id = (string)element.Attribute(Android.Content.Res.Resources.AndroidNs + "id");
            var frame = new Android.Widget.FrameLayout(Context) { Id = Context.Resources.GetIdentifier(id.Substring(id.IndexOf('/') + 1), "id") };
            var manager = Fragment?.ChildFragmentManager ?? (Context as AndroidX.Fragment.App.FragmentActivity)?.SupportFragmentManager;
            manager?.Add(frame.Id, (AndroidX.Fragment.App.Fragment)Activator.CreateInstance(type), null, frame);
            return frame;
        }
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
        internal Animation()
        {
        }

        public event EventHandler<AnimationStartEventArgs> AnimationStart;
        public event EventHandler<AnimationEndEventArgs> AnimationEnd;

        /// <summary>Nothing is drawn, so the animation starts and ends at once.</summary>
        internal void Run()
        {
            AnimationStart?.Invoke(this, new AnimationStartEventArgs(this));
            AnimationEnd?.Invoke(this, new AnimationEndEventArgs(this));
        }

        public class AnimationStartEventArgs : EventArgs
        {
            public AnimationStartEventArgs(Animation animation)
            {
            }
        }

        public class AnimationEndEventArgs : EventArgs
        {
            public AnimationEndEventArgs(Animation animation)
            {
            }
        }
    }

    public static class AnimationUtils
    {
        public static Animation LoadAnimation(Context context, int id) => new Animation();
    }
}

namespace Android.Views.InputMethods
{
    [Flags]
    public enum ShowFlags
    {
        Implicit = 1,
        Forced = 2,
    }

    [Flags]
    public enum HideSoftInputFlags
    {
        None = 0,
        ImplicitOnly = 1,
        NotAlways = 2,
    }

    /// <summary>The soft keyboard: shown for a view until hidden; the device types into views directly.</summary>
    public class InputMethodManager : Java.Lang.Object
    {
        public View ShownFor { get; private set; }

        public bool ShowSoftInput(View view, ShowFlags flags)
        {
            ShownFor = view;
            return true;
        }

        public bool HideSoftInputFromWindow(Android.OS.IBinder windowToken, HideSoftInputFlags flags)
        {
            ShownFor = null;
            return true;
        }
    }
}

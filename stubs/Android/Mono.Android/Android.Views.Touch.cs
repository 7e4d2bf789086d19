// Stand-in of Mono.Android's touch input (Android.Views): motion events, a view's touch listeners
// and its own touch handling (a press and release on a clickable view clicks it), and the gesture
// detector that turns a stream of motion events into taps, scrolls and flings. No layout runs
// here, so there are no bounds to route a touch to a child by: a touch goes to the view it is
// dispatched to.
using System;
using System.Collections.Generic;
using Android.Content;

namespace Android.Views
{
    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
        Move = 2,
        Cancel = 3,
        Outside = 4,
        Mask = 255,
    }

    [Flags]
    public enum MetaKeyStates
    {
        None = 0,
    }

    /// <summary>
    /// One touch event: what happened, where (in the view's coordinates and on the screen) and
    /// when (milliseconds of the boot clock). Made with Obtain, as a device or a test would.
    /// </summary>
    public sealed class MotionEvent : Java.Lang.Object
    {
        private readonly float x, y;

        private MotionEvent(long downTime, long eventTime, MotionEventActions action, float x, float y, float rawX, float rawY, MetaKeyStates metaState)
        {
            DownTime = downTime;
            EventTime = eventTime;
            Action = action;
            this.x = x;
            this.y = y;
            RawX = rawX;
            RawY = rawY;
            MetaState = metaState;
        }

        /// <summary>An event at (x, y), which is also its place on the screen.</summary>
        public static MotionEvent Obtain(long downTime, long eventTime, [Android.Runtime.GeneratedEnum] MotionEventActions action, float x, float y, [Android.Runtime.GeneratedEnum] MetaKeyStates metaState) =>
            new MotionEvent(downTime, eventTime, action, x, y, x, y, metaState);

        public static MotionEvent Obtain(MotionEvent other) =>
            new MotionEvent(other.DownTime, other.EventTime, other.Action, other.x, other.y, other.RawX, other.RawY, other.MetaState);

        public MotionEventActions Action { get; set; }

        public MotionEventActions ActionMasked => Action & MotionEventActions.Mask;

        /// <summary>When the gesture's first press happened, in milliseconds of the boot clock.</summary>
        public long DownTime { get; }

        /// <summary>When this event happened, in milliseconds of the boot clock.</summary>
        public long EventTime { get; }

        public MetaKeyStates MetaState { get; }

        /// <summary>The place on the screen.</summary>
        public float RawX { get; }

        public float RawY { get; }

        /// <summary>The place in the coordinates of the view the event is given to.</summary>
        public float GetX() => x;

        public float GetY() => y;

        public override string ToString() => $"MotionEvent {{ action={Action}, x={x}, y={y}, rawX={RawX}, rawY={RawY}, eventTime={EventTime}, downTime={DownTime} }}";
    }

    public partial class View
    {
        /// <summary>
        /// Raised for each touch dispatched to the view while it is enabled. A handler that leaves
        /// Handled true (its start value) consumes the touch; otherwise the view's own
        /// OnTouchEvent gets it.
        /// </summary>
        public event EventHandler<TouchEventArgs> Touch;

        private bool? clickable;

        /// <summary>Whether a press and release click the view: set, or else a button or a view with a click handler.</summary>
        public bool Clickable
        {
            get => clickable ?? (this is Android.Widget.Button || Click != null || onClickListener != null);
            set => clickable = value;
        }

        /// <summary>True from a press on the clickable view until it is released or cancelled.</summary>
        public bool Pressed { get; set; }

        /// <summary>Gives the touch to the Touch handlers, then, unless one consumed it, to OnTouchEvent.</summary>
        public virtual bool DispatchTouchEvent(MotionEvent e)
        {
            if (Enabled && Touch != null)
            {
                var args = new TouchEventArgs(true, e);
                Touch(this, args);
                if (args.Handled)
                    return true;
            }
            return OnTouchEvent(e);
        }

        /// <summary>
        /// The view's own handling: a clickable view takes the touch, is pressed on Down and is
        /// clicked on the Up that ends its press; a disabled clickable view takes it and does
        /// nothing; any other view leaves it.
        /// </summary>
        public virtual bool OnTouchEvent(MotionEvent e)
        {
            if (!Clickable)
                return false;
            if (!Enabled)
            {
                Pressed = false;
                return true;
            }
            switch (e.ActionMasked)
            {
                case MotionEventActions.Down:
                    Pressed = true;
                    break;
                case MotionEventActions.Up:
                    if (Pressed)
                    {
                        Pressed = false;
                        PerformClick();
                    }
                    break;
                case MotionEventActions.Cancel:
                    Pressed = false;
                    break;
            }
            return true;
        }

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e)
            {
                Handled = handled;
                Event = e;
            }

            public bool Handled { get; set; }

            public MotionEvent Event { get; }
        }
    }

    public partial class ViewGroup
    {
        /// <summary>
        /// Whether the group takes a touch from its children. Touches are not routed to children
        /// here (no bounds), so only the subclasses' own answers are of use.
        /// </summary>
        public virtual bool OnInterceptTouchEvent(MotionEvent ev) => false;
    }

    /// <summary>
    /// Tells its listener of the gestures in the motion events it is given: the press (OnDown), a
    /// release without movement (OnSingleTapUp), a drag beyond the touch slop (OnScroll, with the
    /// distance since the last scroll, last place minus new place) and a release moving faster than
    /// the minimum fling velocity (OnFling, in pixels per second over the last 100 ms). Presses held
    /// still are not timed here: OnShowPress and OnLongPress are not called.
    /// </summary>
    public class GestureDetector : Java.Lang.Object
    {
        /// <summary>The device's touch slop (8 dp) and fling velocities (50 and 8000 dp per second), in pixels.</summary>
        private static readonly float TouchSlop = 8 * Android.Content.Res.Resources.Density;
        private static readonly float MinimumFlingVelocity = 50 * Android.Content.Res.Resources.Density;
        private static readonly float MaximumFlingVelocity = 8000 * Android.Content.Res.Resources.Density;
        private const long VelocityHorizon = 100;

        private readonly IOnGestureListener listener;
        private readonly List<(long time, float x, float y)> samples = new List<(long, float, float)>();
        private MotionEvent currentDownEvent;
        private float lastX, lastY;
        private bool alwaysInTapRegion;

        public GestureDetector(Context context, IOnGestureListener listener)
        {
            this.listener = listener ?? throw new ArgumentNullException(nameof(listener));
        }

        public bool OnTouchEvent(MotionEvent ev)
        {
            bool handled = false;
            float x = ev.GetX(), y = ev.GetY();
            switch (ev.ActionMasked)
            {
                case MotionEventActions.Down:
                    currentDownEvent = MotionEvent.Obtain(ev);
                    lastX = x;
                    lastY = y;
                    alwaysInTapRegion = true;
                    samples.Clear();
                    samples.Add((ev.EventTime, x, y));
                    handled = listener.OnDown(ev);
                    break;

                case MotionEventActions.Move:
                    if (currentDownEvent == null)
                        break;
                    samples.Add((ev.EventTime, x, y));
                    float scrollX = lastX - x, scrollY = lastY - y;
                    if (alwaysInTapRegion)
                    {
                        float dx = x - currentDownEvent.GetX(), dy = y - currentDownEvent.GetY();
                        if (dx * dx + dy * dy > TouchSlop * TouchSlop)
                        {
                            handled = listener.OnScroll(currentDownEvent, ev, scrollX, scrollY);
                            lastX = x;
                            lastY = y;
                            alwaysInTapRegion = false;
                        }
                    }
                    else if (Math.Abs(scrollX) >= 1 || Math.Abs(scrollY) >= 1)
                    {
                        handled = listener.OnScroll(currentDownEvent, ev, scrollX, scrollY);
                        lastX = x;
                        lastY = y;
                    }
                    break;

                case MotionEventActions.Up:
                    if (currentDownEvent == null)
                        break;
                    samples.Add((ev.EventTime, x, y));
                    if (alwaysInTapRegion)
                    {
                        handled = listener.OnSingleTapUp(ev);
                    }
                    else
                    {
                        var (velocityX, velocityY) = Velocity();
                        if (Math.Abs(velocityX) > MinimumFlingVelocity || Math.Abs(velocityY) > MinimumFlingVelocity)
                            handled = listener.OnFling(currentDownEvent, ev, velocityX, velocityY);
                    }
                    currentDownEvent = null;
                    samples.Clear();
                    break;

                case MotionEventActions.Cancel:
                    currentDownEvent = null;
                    samples.Clear();
                    break;
            }
            return handled;
        }

        /// <summary>The movement per second over the samples of the last 100 ms (at least the last two).</summary>
        private (float, float) Velocity()
        {
            var last = samples[samples.Count - 1];
            int first = samples.Count - 2;
            while (first > 0 && last.time - samples[first - 1].time <= VelocityHorizon)
                first--;
            if (first < 0)
                return (0, 0);
            var start = samples[first];
            float seconds = (last.time - start.time) / 1000f;
            if (seconds <= 0)
                return (0, 0);
            float Clamp(float v) => Math.Max(-MaximumFlingVelocity, Math.Min(MaximumFlingVelocity, v));
            return (Clamp((last.x - start.x) / seconds), Clamp((last.y - start.y) / seconds));
        }

        public interface IOnGestureListener : Android.Runtime.IJavaObject
        {
            bool OnDown(MotionEvent e);

            bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY);

            void OnLongPress(MotionEvent e);

            bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY);

            void OnShowPress(MotionEvent e);

            bool OnSingleTapUp(MotionEvent e);
        }

        /// <summary>A listener that takes no gesture; subclasses override the ones they want.</summary>
        public class SimpleOnGestureListener : Java.Lang.Object, IOnGestureListener
        {
            public virtual bool OnDown(MotionEvent e) => false;

            public virtual bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY) => false;

            public virtual void OnLongPress(MotionEvent e)
            {
            }

            public virtual bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY) => false;

            public virtual void OnShowPress(MotionEvent e)
            {
            }

            public virtual bool OnSingleTapUp(MotionEvent e) => false;
        }
    }
}

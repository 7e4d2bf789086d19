// Stand-in of Mono.Android's Android.Views: more of a view's kept state (whether it saves its
// instance state, its minimum height) and the ids made at run time for views no layout names.
using System.Threading;

namespace Android.Views
{
    public partial class View
    {
        private static int nextGeneratedId = 0;

        /// <summary>
        /// A new id for a view made in code, from 1 up; it never equals an aapt id (those are
        /// 0x7f...), as Android keeps generated ids below 0x01000000.
        /// </summary>
        public static int GenerateViewId() => Interlocked.Increment(ref nextGeneratedId);

        /// <summary>Whether the view's state is saved with its activity's (true unless set false).</summary>
        public bool SaveEnabled { get; set; } = true;

        /// <summary>The least height, in pixels, the view asks its parent for.</summary>
        public int MinimumHeight { get; private set; }

        public void SetMinimumHeight(int minHeight) => MinimumHeight = minHeight;
    }
}

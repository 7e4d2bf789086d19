/*
 * Shows three sweepstakes info pages (Saturday, Sunday, weekly) placed side by side in one
 * container. The pages are changed by translating the container horizontally in steps of
 * shiftUnit. Touches on the container go through a GestureDetector: horizontal flings select the
 * neighbouring indicator tab, vertical flings scroll the current page to its end or top, and drags
 * scroll it by the drag distance. The current page index lives in the container's Tag, which is
 * set when a slide ends and saved and restored across recreation. OK buttons close the screen, and
 * the rules links open a rules URL chosen by language.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Caltavia.Android;
using Wearable.Common;
using static Wearable.Common.WearableAppTrace;
using Google.Android.Material.Tabs;
using static Wearable.Common.Settings;
using Android.Content.PM;

namespace Wearable.Android
{
    [Activity(
        Label = "",
        Theme = "@style/Theme.WearableApp.FragmentPagerActivity")]
    public sealed partial class SweepstakesInfoActivity : WearableAppActivity
    {
        /// <summary>
        /// Bundle key for the page index, built from the class and field names:
        /// "SweepstakesInfoActivity.StateCurrentPage".
        /// </summary>
        private static readonly string StateCurrentPage = $@"{nameof(SweepstakesInfoActivity)}.{nameof(StateCurrentPage)}";
        private ViewGroup pageContainer;

        private GestureDetector swipeDetector;
        private ScrollView[] pageScrolls;

        private TabLayout viewPagerIndicator;

        private OneClickButton saturdayOkButton;
        private OneClickButton sundayOkButton;
        private OneClickButton weeklyOkButton;

        private View saturdaySweepstakesRules;
        private View sundaySweepstakesRules;
        private View weeklySweepstakesRules;

        /// <summary>
        /// Horizontal translation per page, 3 × side strip width − window width, which is negative
        /// on usual screens. For example, 3 × 60 − 1080 = −900, so page 2 sits at −1800.
        /// </summary>
        private int shiftUnit;

        /// <summary>
        /// Length of a page slide, in milliseconds: Android's default animation duration. It is
        /// set on every slide because OnCreate leaves the container's animator at 0.
        /// </summary>
        private const long PageSlideDuration = 300;

        // ========================================================================
        private sealed class SwipeListener : GestureDetector.SimpleOnGestureListener
        {
            /// <summary>
            /// A fling counts only if it travels more than 100 px and moves faster than 3000 px/s
            /// along the same axis. Horizontal is tested first, so a fling that qualifies on both
            /// axes is treated as horizontal.
            /// </summary>
            private const int SwipeDistanceThreshold = 100;
            private const int SwipeVelocityThreshold = 3000;

            /// <summary>
            /// A weak reference, so the listener held by the detector does not keep the activity
            /// alive.
            /// </summary>
            private readonly WeakReference<SweepstakesInfoActivity> wActivity;

            public SwipeListener(SweepstakesInfoActivity act)
            {
                wActivity = new WeakReference<SweepstakesInfoActivity>(act);
            }

            /// <summary>
            /// Returning true on the down event makes the container's touch handler report the
            /// gesture as handled, so the rest of the gesture keeps arriving for fling and scroll
            /// detection.
            /// </summary>
            public override bool OnDown(MotionEvent e) => true;

            public override bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY)
            {
                var isHandled = false;

                try
                {
                    // Raw screen coordinates are used so the container's own translation does not
                    // distort the deltas.
                    var deltaX = e2.RawX - e1.RawX;
                    var deltaY = e2.RawY - e1.RawY;

                    if (Math.Abs(deltaX) > SwipeDistanceThreshold && Math.Abs(velocityX) > SwipeVelocityThreshold && wActivity.TryGetTarget(out var act))
                    {
                        // A positive delta means the finger moved right, which calls OnSwipeLeft
                        // and moves one page back.
                        if (deltaX > 0)
                            act.OnSwipeLeft();
                        else
                            act.OnSwipeRight();

                        isHandled = true;
                    }
                    else if (Math.Abs(deltaY) > SwipeDistanceThreshold && Math.Abs(velocityY) > SwipeVelocityThreshold && wActivity.TryGetTarget(out var act2))
                    {
                        // A positive delta means the finger moved down, which scrolls the page to
                        // the top.
                        if (deltaY > 0)
                            act2.OnSwipeDown();
                        else
                            act2.OnSwipeUp();

                        isHandled = true;
                    }
                }
                catch
                {
                    // Ignore
                }

                // Any exception during handling is swallowed, and the fling is then reported as
                // unhandled.
                return isHandled;
            }

            public override bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY)
            {
                var isHandled = false;
                try
                {

                    if (wActivity.TryGetTarget(out var act))
                    {
                        // Every drag scrolls the current page vertically, whatever its horizontal
                        // part. GestureDetector's distanceY is positive when the finger moves up.
                        act.OnVerticalScroll(distanceY);
                        isHandled = true;
                    }
                }
                catch { }
                return isHandled;
            }
        }

        // ========================================================================
        private sealed class SlideAnimationListener : Java.Lang.Object, global::Android.Animation.Animator.IAnimatorListener
        {
            private readonly WeakReference<SweepstakesInfoActivity> wActivity;

            /// <summary>
            /// The page index written to the container's Tag when the slide ends.
            /// </summary>
            private readonly int destinationPageIdx;

            public SlideAnimationListener(SweepstakesInfoActivity act, int pageIdx)
            {
                wActivity = new WeakReference<SweepstakesInfoActivity>(act);
                destinationPageIdx = pageIdx;
            }

            // ========================
            void global::Android.Animation.Animator.IAnimatorListener.OnAnimationCancel(global::Android.Animation.Animator animation) { }

            /// <summary>
            /// The page index is committed only here, after the slide has ended, and only while the
            /// activity is still alive.
            /// </summary>
            void global::Android.Animation.Animator.IAnimatorListener.OnAnimationEnd(global::Android.Animation.Animator animation)
            {
                if (wActivity.TryGetTarget(out var act))
                    act.OnSlideAnimationEnd(destinationPageIdx);
            }

            void global::Android.Animation.Animator.IAnimatorListener.OnAnimationRepeat(global::Android.Animation.Animator animation) => throw new NotSupportedException();

            void global::Android.Animation.Animator.IAnimatorListener.OnAnimationStart(global::Android.Animation.Animator animation) { }
        }

        protected override Screen ScreenId => Screen.SweepstakesInfo;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.LandingSweepstakesInfo);

            pageContainer = FindViewById<ViewGroup>(Resource.Id.SweepstakesInfoInner);

            // If the container's layout parameters carry no margins, shiftUnit stays 0 and the
            // pages never move.
            if (pageContainer.LayoutParameters is ViewGroup.MarginLayoutParams lp)
            {
                // The value read is the navigation side strip width in pixels, despite the
                // variable name.
                var displayDensity = Resources.GetDimension(Resource.Dimension.NavigationSideStripWidth);
                shiftUnit = Convert.ToInt32(3f * displayDensity - GetWindowSize().X);
                // A negative right margin of two shift units stretches the container past the
                // right edge, leaving room for pages 1 and 2.
                lp.SetMargins(0, 0, 2 * shiftUnit, 0);
            }

            swipeDetector = new GestureDetector(this, new SwipeListener(this));

            // Initialize page elements
            pageScrolls = new ScrollView[]
            {
                FindViewById<ScrollView>(Resource.Id.SaturdaySweepstakesPage),
                FindViewById<ScrollView>(Resource.Id.SundaySweepstakesPage),
                FindViewById<ScrollView>(Resource.Id.WeeklySweepstakesPage)
            };
            viewPagerIndicator = FindViewById<TabLayout>(Resource.Id.SweepstakesInfoViewpagerIndicator);

            // Initialize page components
            saturdayOkButton = FindViewById<OneClickButton>(Resource.Id.SaturdayOkButton);
            sundayOkButton = FindViewById<OneClickButton>(Resource.Id.SundayOkButton);
            weeklyOkButton = FindViewById<OneClickButton>(Resource.Id.WeekdayOkButton);

            saturdaySweepstakesRules = FindViewById(Resource.Id.SaturdaySweepstakesSubmitRules);
            sundaySweepstakesRules = FindViewById(Resource.Id.SundaySweepstakesSubmitRules);
            weeklySweepstakesRules = FindViewById(Resource.Id.WeeklySweepstakesSubmitRules);

            // Restores the saved page, or page 0 on a fresh start.
            var pageIdx = savedInstanceState?.GetInt(StateCurrentPage) ?? 0;
            // A zero-duration animation jumps straight to the page. The Tag is set on the next
            // line because no slide-end listener is involved here.
            pageContainer.Animate().SetDuration(0).TranslationX(shiftUnit * pageIdx);
            pageContainer.Tag = new Java.Lang.Integer(pageIdx);

            // Tab handlers are attached only in OnResume, so this selection moves the indicator
            // dot without starting a slide.
            viewPagerIndicator.GetTabAt(pageIdx).Select();
        }

        protected override void OnSaveInstanceState(global::Android.OS.Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            // Nothing is saved unless the Tag holds an Integer; restore then falls back to page 0.
            if (pageContainer.Tag is Java.Lang.Integer val)
                outState.PutInt(StateCurrentPage, val.IntValue());
        }


        protected override void OnResume()
        {
            base.OnResume();

            // Each handler added here is removed in OnPause, so resuming again does not attach a
            // second copy.
            pageContainer.Touch += OnPageContainerTouched;
            viewPagerIndicator.TabSelected += OnTabSelected;
            saturdayOkButton.Click += OnOkPressed;
            sundayOkButton.Click += OnOkPressed;
            weeklyOkButton.Click += OnOkPressed;

            saturdaySweepstakesRules.Click += OnViewRulesPressed;
            sundaySweepstakesRules.Click += OnViewRulesPressed;
            weeklySweepstakesRules.Click += OnViewRulesPressed;
        }

        protected override void OnPause()
        {
            base.OnPause();

            pageContainer.Touch -= OnPageContainerTouched;
            viewPagerIndicator.TabSelected -= OnTabSelected;
            saturdayOkButton.Click -= OnOkPressed;
            sundayOkButton.Click -= OnOkPressed;
            weeklyOkButton.Click -= OnOkPressed;

            saturdaySweepstakesRules.Click -= OnViewRulesPressed;
            sundaySweepstakesRules.Click -= OnViewRulesPressed;
            weeklySweepstakesRules.Click -= OnViewRulesPressed;
        }

        /// <summary>
        /// Back is swallowed; the OK buttons are the way out of this screen.
        /// </summary>
        public override void OnBackPressed() { }



        private void OnOkPressed(object _1, EventArgs _2)
        {
            Finish();
            OverridePendingTransition(0, 0);
        }
        /// <summary>
        /// The rules task is started without being awaited.
        /// </summary>
        private void OnViewRulesPressed(object _1, EventArgs _2) => ViewSweepstakesRules();
        private async Task ViewSweepstakesRules()
        {
            CheckUIThread();
            Language selectedLanguage = await GetLanguage();

            Uri uri;
            switch (selectedLanguage)
            {
                case Language.English:
                    uri = Auth.SweepstakesRulesEnUrl;
                    break;

                case Language.Spanish:
                    uri = Auth.SweepstakesRulesEsUrl;
                    break;

                default:
                    // Only English and Spanish have rules URLs; any other language throws before a
                    // browser is opened.
                    throw new NotSupportedException();
            }

            OpenDefaultBrowser(uri.ToString());
        }

        #region Page Control
        /// <summary>
        /// The detector's result becomes Handled, so events it does not consume are left to the
        /// view.
        /// </summary>
        private void OnPageContainerTouched(object sender, View.TouchEventArgs args) => args.Handled = swipeDetector.OnTouchEvent(args.Event);

        private void OnSlideAnimationEnd(int pageIdx)
        {
            CheckUIThread();
            if (!IsDestroyed && !IsFinishing)
                pageContainer.Tag = new Java.Lang.Integer(pageIdx);
        }

        /// <summary>
        /// A swipe to the right (the finger moving right) brings in the page on the left, and a
        /// swipe to the left the page on the right. The move goes through the indicator, so its
        /// selected dot and the page shown stay together; there is no page past either end.
        /// </summary>
        private void OnSwipeLeft() => SelectPageFromCurrent(-1);

        private void OnSwipeRight() => SelectPageFromCurrent(+1);

        /// <summary>
        /// Steps from the index in the Tag and selects that tab, whose handler then animates the
        /// slide. Because the Tag changes only when a slide ends, two quick swipes from page 0 both
        /// select page 1. An index past either end, such as 2 + 1 = 3, is ignored.
        /// </summary>
        private void SelectPageFromCurrent(int step)
        {
            CheckUIThread();
            if (pageContainer.Tag is Java.Lang.Integer rawPageIdx)
            {
                var pageIdx = rawPageIdx.IntValue() + step;
                if (pageIdx >= 0 && pageIdx < pageScrolls.Length)
                    viewPagerIndicator.GetTabAt(pageIdx)?.Select();
            }
        }

        /// <summary>
        /// Slides the container to the selected tab's page. The Tag takes the new page only when
        /// the slide ends (OnSlideAnimationEnd).
        /// </summary>
        private void OnTabSelected(object sender, TabLayout.TabSelectedEventArgs args)
        {
            CheckUIThread();
            var pageIdx = args.Tab.Position;
            if (pageIdx < 0 || pageIdx >= pageScrolls.Length)
                return;

            // Target translation is shiftUnit × index, for example −900 × 1 = −900 for the Sunday
            // page. The listener records the index for OnSlideAnimationEnd.
            pageContainer.Animate()
                .SetDuration(PageSlideDuration)
                .TranslationX(shiftUnit * pageIdx)
                .SetListener(new SlideAnimationListener(this, pageIdx));
        }

        private void OnVerticalScroll(float distance)    // (+) : swipe/scroll up
        {
            CheckUIThread();
            if (pageContainer.Tag is Java.Lang.Integer rawPageIdx)
            {
                var pageIdx = rawPageIdx.IntValue();   // convert from short-lived Int to managed Int
                if (pageIdx >= 0 && pageIdx < pageScrolls.Length)
                    pageScrolls[pageIdx].ScrollBy(0, Convert.ToInt32(distance));
            }
        }

        private void OnSwipeUp()
        {
            CheckUIThread();
            if (pageContainer.Tag is Java.Lang.Integer rawPageIdx)
            {
                var pageIdx = rawPageIdx.IntValue();   // convert from short-lived Int to managed Int
                if (pageIdx >= 0 && pageIdx < pageScrolls.Length)
                    pageScrolls[pageIdx].SmoothScrollTo(0, pageScrolls[pageIdx].Bottom);
            }
        }

        private void OnSwipeDown()
        {
            CheckUIThread();
            if (pageContainer.Tag is Java.Lang.Integer rawPageIdx)
            {
                var pageIdx = rawPageIdx.IntValue();   // convert from short-lived Int to managed Int
                if (pageIdx >= 0 && pageIdx < pageScrolls.Length)
                    pageScrolls[pageIdx].SmoothScrollTo(0, 0);
            }
        }
        #endregion
    }
}

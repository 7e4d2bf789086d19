/*
 * Runs a popup panel whose content area slides in and out, tracked by a four-step state cycle that
 * the fragment advances as its own animation listener. The hide button is wired only while the
 * fragment is resumed. A finished slide-out returns the state to Hidden and raises PopupHid.
 */
using System;
using Android.Animation;
using Android.OS;
using Android.Views;
using Caltavia.Android;

namespace Wearable.Android
{
    public sealed partial class HomeLastSyncInfoFragment : WearableAppFragment, Animator.IAnimatorListener
    {
        public event EventHandler? PopupHid;

        private const float ContentAreaHeightPercentage = 0.88f; //height percentage of the Wearable App main activity
        private static readonly TimeSpan SlideInOutAnimationLength 
            = TimeSpan.FromMilliseconds(200);

        private enum ContentVisualState
        {
            Hidden,
            SlidingIn,
            Open,
            SlidingOut
        }
        /// <summary>
        /// Changed only in OnAnimationEnd; an animation ending while Hidden matches no case and
        /// changes nothing.
        /// </summary>
        private ContentVisualState state = ContentVisualState.Hidden;

        private View? hideButton;
        private View? contentArea;

        public override void OnResume()
        {
            base.OnResume();
            // Added here and removed in OnPause so the handler is attached once per resume and
            // never doubled; hideButton must be assigned before the first resume.
            hideButton!.Click += OnHidePressed;
        }
        public override void OnPause()
        {
            base.OnPause();
            hideButton!.Click -= OnHidePressed;
        }

        private void OnHidePressed(object? _1, EventArgs _2)
        {
            HidePopup();
        }

        #region Animation Listener

        // IAnimatorListener implements the slide up / down animation
        public void OnAnimationCancel(Animator? animation) { }
        public void OnAnimationEnd(Animator? animation)
        {
            switch (state)
            {
                case ContentVisualState.SlidingIn:
                    state = ContentVisualState.Open;
                    break;
                case ContentVisualState.Open:
                    state = ContentVisualState.SlidingOut;
                    var realAnimation = (animation as ValueAnimator);
                    // Gives the slide back the elapsed share of the ending animation, e.g. a 200
                    // ms ValueAnimator at fraction 0.5 yields 100 ms; other animators use their
                    // full total duration.
                    var duration =realAnimation is not null ? realAnimation.TotalDuration * realAnimation.AnimatedFraction :
                        animation!.TotalDuration;
                    // Posted to the view's queue so the new animation starts after this callback
                    // returns; passing this as listener makes its end land in the SlidingOut case.
                    contentArea!.Post(() => contentArea.Animate().SetDuration(Convert.ToInt32(duration)).TranslationY(0.0f)
                                                       .SetListener(this));
                    break;
                case ContentVisualState.SlidingOut:
                    state = ContentVisualState.Hidden;
                    PopupHid?.Invoke(this, EventArgs.Empty);
                    break;
            }
        }
        public void OnAnimationRepeat(Animator? animation) => throw new NotSupportedException();
        public void OnAnimationStart(Animator? animation) { }

        #endregion
    }
}

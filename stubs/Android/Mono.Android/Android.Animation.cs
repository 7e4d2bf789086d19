// Stand-in of Mono.Android's Android.Animation: an animation here has no frames; it reaches its end
// values at once and tells its listener it started and ended on the next pass of the UI loop.
namespace Android.Animation
{
    public abstract class Animator : Java.Lang.Object
    {
        public virtual long TotalDuration => 0;

        public interface IAnimatorListener : Android.Runtime.IJavaObject
        {
            void OnAnimationCancel(Animator animation);

            void OnAnimationEnd(Animator animation);

            void OnAnimationRepeat(Animator animation);

            void OnAnimationStart(Animator animation);
        }
    }

    public class ValueAnimator : Animator
    {
        internal long Duration { get; set; }

        public override long TotalDuration => Duration;

        /// <summary>An animation here is always at its end.</summary>
        public float AnimatedFraction => 1f;
    }
}

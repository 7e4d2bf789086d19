/*
 * Holds shared animation durations as read-only TimeSpan values, so expand/collapse, chevron flips
 * and page slides keep one timing each.
 */
namespace Wearable.Android
{
    using System;

    public static class Animations
    {
       public static readonly TimeSpan ExpandCollapseTime = TimeSpan.FromMilliseconds(200);
       public static readonly TimeSpan ChevronFlipLongevity = TimeSpan.FromMilliseconds(150);
       public static readonly TimeSpan PageSlideTransitionTime = TimeSpan.FromMilliseconds(250);
    }
}

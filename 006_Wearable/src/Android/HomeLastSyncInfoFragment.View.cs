using System;
using Android.OS;
using Android.Views;
using Caltavia.Android;

namespace Wearable.Android
{
    public sealed partial class HomeLastSyncInfoFragment
    {
        /// <summary>
        /// The content, laid out just below the screen, is ContentAreaHeightPercentage of the
        /// screen high and slides up into view; sliding back to TranslationY 0 hides it.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.home_last_sync_info_fragment, container, false);
            hideButton = view.FindViewById(Resource.Id.lastSyncInfoHideButton);
            contentArea = view.FindViewById(Resource.Id.lastSyncInfoContentArea);

            var height = (int)((Activity as CaltaviaAppActivity<WearableApp>)!.GetWindowSize().Y * ContentAreaHeightPercentage);
            state = ContentVisualState.SlidingIn;
            contentArea!.Animate().SetDuration((long)SlideInOutAnimationLength.TotalMilliseconds).TranslationY(-height).SetListener(this);
            return view;
        }

        /// <summary>Slides the content back out; PopupHid follows once it is out.</summary>
        public void HidePopup()
        {
            CheckUIThread();

            if (state is ContentVisualState.Hidden or ContentVisualState.SlidingOut)
                return;
            state = ContentVisualState.SlidingOut;
            contentArea!.Animate().SetDuration((long)SlideInOutAnimationLength.TotalMilliseconds).TranslationY(0.0f).SetListener(this);
        }
    }
}

using Android.Views;
using Caltavia.Android;

namespace Wearable.Android
{
	public sealed partial class TravelPlansAdapter
	{
		/// <summary>
		/// How long the chevron takes to flip when a tap opens or closes a row (Android's short
		/// animation time); a rebind flips it at once.
		/// </summary>
		private const long ExpandCollapseAnimationDuration = 200;

		/// <summary>
		/// Opens a closed row or closes an open one. The state is kept in the item, so rebinding the
		/// row or carrying it over in UpdateTravelPlans shows it the same way.
		/// </summary>
		void OnExpandCollapseItemClicked(TravelPlanViewHolder tvh)
		{
			CaltaviaApp.CheckUIThread();

			// The tag holds the adapter position stored at bind time; the bounds check skips
			// clicks that point past the current list.
			if (tvh.ItemView.Tag is Java.Lang.Integer itemPosition && itemPosition.IntValue() < items.Count)
			{
				var item = items[itemPosition.IntValue()];
				item.IsExpanded = !item.IsExpanded;

				tvh.ExpandableAreaView.Visibility = item.IsExpanded ? ViewStates.Visible : ViewStates.Gone;
				tvh.ChevronImageView.Animate()
					.SetDuration(ExpandCollapseAnimationDuration)
					.ScaleY(item.IsExpanded ? -1 : 1);
			}
		}
	}
}

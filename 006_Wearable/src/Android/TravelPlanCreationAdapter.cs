/*
 * Backs a list of toggle buttons, one per eligible household panelist, for picking who joins a
 * travel plan. Each row's selection lives in a private item list rather than in the views, so it
 * survives view recycling and data refreshes. Selections can be read and set by panelist ID, saved
 * to and restored from a Bundle, and carried over by ID when UpdateData replaces the panelists.
 * Toggling a button updates its item and raises SelectedMembersChanged.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Caltavia.Android;
using Caltavia.Common;
using Wearable.Common;

#nullable enable

namespace Wearable.Android
{
	public sealed class TravelPlanCreationAdapter : BaseAdapter<ReadOnlyHouseholdPanelistProfile>, CompoundButton.IOnCheckedChangeListener
	{
		public event Action? SelectedMembersChanged;

		public override int Count => items.Count;

		private static readonly string StateSelectedPanelists = string.Concat(nameof(TravelPlanCreationAdapter), ".", nameof(StateSelectedPanelists));

		/// <summary>
		/// Returns the IDs in list order. The array is wrapped read-only, so callers cannot change
		/// the adapter's state through it.
		/// </summary>
		public ReadOnlyCollection<string> GetSelectedPanelists()
		{
			CaltaviaApp.CheckUIThread();
			return Array.AsReadOnly(
				items.Where(item => item.IsSelected)
					.Select(item => item.Profile.PanelistId)
					.ToArray()
			);
		}

		public void SetSelectedPanelists(IEnumerable<string> selectedPanelists)
		{
			CaltaviaApp.CheckUIThread();

			var updateData = false;
			items.ForEach(item =>
			{
				// A null sequence deselects every item. IDs are compared ordinally.
				var newSelectionState = selectedPanelists?.Any(pid => string.Equals(pid, item.Profile.PanelistId, StringComparison.Ordinal)) ?? false;
				if (item.IsSelected != newSelectionState)
				{
					item.IsSelected = newSelectionState;
					updateData = true;
				}
			});

			// The list is refreshed only when at least one selection actually changed.
			if (updateData)
				NotifyDataSetChanged();
		}

		public void OnSaveInstanceState(Bundle outState)
		{
			CaltaviaApp.CheckUIThread();

			outState.PutStringArray(
				TravelPlanCreationAdapter.StateSelectedPanelists,
				items.Where(item => item.IsSelected)
					.Select(item => item.Profile.PanelistId)
					.ToArray()
			);
		}

		public void OnRestoreInstanceState(Bundle savedInstanceState)
		{
			CaltaviaApp.CheckUIThread();

			var selectedPanelists = savedInstanceState.GetStringArray(TravelPlanCreationAdapter.StateSelectedPanelists);
			// If the saved array is missing, all items end up deselected. The list is always
			// refreshed.
			items.ForEach(item => { item.IsSelected = selectedPanelists?.Contains(item.Profile.PanelistId) ?? false; });

			NotifyDataSetChanged();
		}

		public void UpdateData(IEnumerable<ReadOnlyHouseholdPanelistProfile>? eligiblePanelists)
		{
			CaltaviaApp.CheckUIThread();

			var newItems = eligiblePanelists?
				.Select(p => new TravelPlanCreationMemberItem(p, items.FirstOrDefault(item => string.Equals(p.PanelistId, item.Profile.PanelistId, StringComparison.InvariantCulture))?.IsSelected ?? false))
				.ToList();

			items.Clear();
			if (newItems != null) items.AddRange(newItems);

			NotifyDataSetChanged();
		}

		public override long GetItemId(int position) => position;

		public override ReadOnlyHouseholdPanelistProfile this[int position] => items[position].Profile;

		public override View GetView(int position, View? convertView, ViewGroup parent)
		{
			var view = convertView;
			ViewHolder holder;

			if (view == null)
			{
				view = LayoutInflater.FromContext(parent.Context!)!.Inflate(Resource.Layout.list_item_traveling_panelist, null, false)!;
				// The holder extends Java.Lang.Object so it can be stored in View.Tag and read
				// back with JavaCast on reuse.
				view.Tag = holder = new ViewHolder(view);
			}
			else holder = view.Tag!.JavaCast<ViewHolder>()!;

			var item = items[position];

			// The listener is detached before Checked is set, so restoring a recycled row's state
			// does not run OnCheckedChanged or raise SelectedMembersChanged.
			holder.PanelistButton.SetOnCheckedChangeListener(null);

			holder.AvatarView.SetAvatar(item.Profile.ProfileIcon);

			holder.PanelistButton.Text = item.Profile.PreferredName;
			// The panelist ID stored on the button lets OnCheckedChanged find the right item
			// without relying on the row position.
			holder.PanelistButton.Tag = new Java.Lang.String(item.Profile.PanelistId);
			holder.PanelistButton.Checked = item.IsSelected;

			holder.PanelistButton.SetOnCheckedChangeListener(this);

			return view;
		}

		void CompoundButton.IOnCheckedChangeListener.OnCheckedChanged(CompoundButton? buttonView, bool isChecked)
		{
			// Buttons without a string tag are ignored, as are tags whose ID no longer matches an
			// item.
			if ((buttonView!.Tag as Java.Lang.String) is Java.Lang.String tag)
			{
				var panelistId = tag.ToString();
				var item = items.FirstOrDefault(item => string.Equals(item.Profile.PanelistId, panelistId));
				if (item != null)
				{
					item.IsSelected = isChecked;
					this.SelectedMembersChanged?.Invoke();
				}
			}
		}

		private sealed class TravelPlanCreationMemberItem
		{
			public ReadOnlyHouseholdPanelistProfile Profile { get; }
			public bool IsSelected { get; set; }

			public TravelPlanCreationMemberItem(ReadOnlyHouseholdPanelistProfile profile, bool isSelected)
			{
				Profile = profile;
				IsSelected = isSelected;
			}
		}

		private readonly List<TravelPlanCreationMemberItem> items = new List<TravelPlanCreationMemberItem>();

		private sealed class ViewHolder : Java.Lang.Object
		{
			public ImageView AvatarView { get; }
			public ToggleButton PanelistButton { get; }

			public ViewHolder(View itemView)
			{
				AvatarView = itemView.FindViewById<ImageView>(Resource.Id.TripMemberAvatarContainer)!;
				AvatarView.SetViewClipToOutline();
				PanelistButton = itemView.FindViewById<ToggleButton>(Resource.Id.TripMemberButton)!;
			}
		}
	}
}

/*
 * Feeds a RecyclerView with one row per travel plan followed by a footer with an add button, or
 * with a no-trips row plus that footer when there are no rows. UpdateTravelPlans, which must run
 * on the UI thread, turns incoming plans and panelist profiles into private TravelPlanItem
 * entries, keeping each plan's expanded state from a matching earlier entry. OnBindViewHolder
 * fills rows from that list and wires shared click listeners, which find the bound holder through
 * view tags and the row position through the item view's tag. Clicks come back to the adapter and
 * surface as the DeleteTripRequested, EditTripRequested and AddTripRequested events.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using JavaObject = Java.Lang.Object;
using Caltavia.Android;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using Wearable.Common;

namespace Wearable.Android
{
	public sealed partial class TravelPlansAdapter : RecyclerView.Adapter
	{
		/// <summary>
		/// Travel-plan rows in display order, indexed directly by adapter position; the footer and
		/// no-trips rows are not stored here.
		/// </summary>
		private readonly List<TravelPlanItem> items = new List<TravelPlanItem>();

		/// <summary>
		/// View type ids shared by GetItemViewType, OnCreateViewHolder and OnBindViewHolder, so
		/// they must stay distinct.
		/// </summary>
		private const int ViewTypeTravelPlan = 1;
		private const int ViewTypeNoTrips = 2;
		private const int ViewTypeInfo = 3;
		/// <summary>
		/// One listener of each kind is shared by every bound row; which row was clicked is worked
		/// out at click time from the clicked view's tag.
		/// </summary>
		private readonly ExpandCollapseClickListener expandCollapseClickListener;
		private readonly EditTripClickListener editTripClickListener;
		private readonly DeleteTripClickListener deleteTripClickListener;
		private readonly AddTripClickListener addTripClickListener;

		public event Action<ReadOnlyTravelPlan>? DeleteTripRequested;
		public event Action<ReadOnlyTravelPlan>? EditTripRequested;
		public event Action? AddTripRequested;

		public TravelPlansAdapter()
		{
			expandCollapseClickListener = new ExpandCollapseClickListener(this);
			editTripClickListener = new EditTripClickListener(this);
			deleteTripClickListener = new DeleteTripClickListener(this);
			addTripClickListener = new AddTripClickListener(this);
		}

		/// <summary>
		/// Replaces the whole list and redraws everything. If either argument is null the list ends
		/// empty, so the no-trips row shows.
		/// </summary>
		public void UpdateTravelPlans(IEnumerable<ReadOnlyTravelPlan>? travelPlans, ReadOnlyCollection<ReadOnlyHouseholdPanelistProfile>? panelists)
		{
			CaltaviaApp.CheckUIThread();

			var newItems = travelPlans?.SelectMany(tp =>
				{
					// A member is kept only when a panelist with the same PanelistId exists and
					// has a non-empty UsedName; other members are dropped.
					var members = tp.Members?.SelectMany(m =>
						{
							var p = panelists?.FirstOrDefault(p => string.Equals(p.PanelistId, m.PanelistId));
							return string.IsNullOrEmpty(p?.UsedName) ? Array.Empty<TravelPlanItemMemberInfo>() : new[]
							{
								new TravelPlanItemMemberInfo(m, p.UsedName!)
							};
						})
						.ToList();

					// A plan left with no named members produces no row at all.
					if (members == null || !members.Any())
						return Array.Empty<TravelPlanItem>();

					// Carries IsExpanded over from an old item with the same start and end dates
					// and the same set of member keys, compared in both directions; old members
					// {A,B} match new {B,A}, but not new {A}. With no match the row starts
					// collapsed.
					var isExpanded = items.FirstOrDefault(item => item.StartDate == tp.StartDate
						&& item.EndDate == tp.EndDate
						&& !item.Members.Select(MemberKey).Except(members!.Select(MemberKey)).Any()
						&& !members!.Select(MemberKey).Except(item.Members.Select(MemberKey)).Any())?.IsExpanded ?? false;

					return new[]
					{
						new TravelPlanItem(tp.StartDate, tp.EndDate, members!.AsReadOnly(), isExpanded)
					};
				})
				.ToList();

			// Cleared only after newItems is built, because the expanded-state lookup above reads
			// the old entries.
			items.Clear();

			if (travelPlans != null && panelists != null)
				items.AddRange(newItems!);

			NotifyDataSetChanged();
		}

		/// <summary>
		/// A member's identity for matching is panelist id, history id and version together.
		/// </summary>
		private static (string, long?, int?) MemberKey(TravelPlanItemMemberInfo m) =>
			(m.MemberInfo.PanelistId, m.MemberInfo.HistoryId, m.MemberInfo.Version);

		void OnDeleteTripClicked(TravelPlanViewHolder tvh)
		{
			CaltaviaApp.CheckUIThread();

			// The position comes from the tag set in OnBindViewHolder; a position at or past the
			// current count, as after the list shrank, is ignored.
			if (tvh.ItemView.Tag is Java.Lang.Integer itemPosition && itemPosition.IntValue() < items.Count)
			{
				var travelPlanItem = items[itemPosition.IntValue()];

				// Rebuilds a plan from the row's dates and member keys; display names are left
				// out.
				var travelPlan = new ReadOnlyTravelPlan(travelPlanItem.StartDate,
					travelPlanItem.EndDate,
					travelPlanItem.Members
						.Select(m => new ValueTuple<string, long?, int?>(m.MemberInfo.PanelistId, m.MemberInfo.HistoryId, m.MemberInfo.Version)));

				DeleteTripRequested?.Invoke(travelPlan);
			}
		}

		/// <summary>
		/// Same position lookup and plan rebuild as OnDeleteTripClicked, but raises
		/// EditTripRequested.
		/// </summary>
		void OnEditTripClicked(TravelPlanViewHolder tvh)
		{
			CaltaviaApp.CheckUIThread();

			if (tvh.ItemView.Tag is Java.Lang.Integer itemPosition && itemPosition.IntValue() < items.Count)
			{
				var travelPlanItem = items[itemPosition.IntValue()];

				var travelPlan = new ReadOnlyTravelPlan(travelPlanItem.StartDate,
					travelPlanItem.EndDate,
					travelPlanItem.Members
						.Select(m => new ValueTuple<string, long?, int?>(m.MemberInfo.PanelistId, m.MemberInfo.HistoryId, m.MemberInfo.Version)));

				EditTripRequested?.Invoke(travelPlan);
			}
		}

		void OnAddTripClicked()
		{
			CaltaviaApp.CheckUIThread();

			AddTripRequested?.Invoke();
		}

		public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
		{
			switch (holder.ItemViewType)
			{
				case ViewTypeTravelPlan:
					{
						if (holder is TravelPlanViewHolder tvh)
						{
							// Listeners are detached first and attached again only after the tags
							// below point at this holder and position.
							tvh.ExpandCollapseClickArea.SetOnClickListener(null);
							tvh.DeleteTripButton.SetOnClickListener(null);
							tvh.EditTripButton.SetOnClickListener(null);

							var item = items[position];

							// Both dates use ShortDatePattern with the default thread culture and
							// are joined by " - ".
							tvh.DatesView.Text = $"{item.StartDate.ToString(TravelPlanBaseActivity.ShortDatePattern, CultureInfo.DefaultThreadCurrentCulture)} - {item.EndDate.ToString(TravelPlanBaseActivity.ShortDatePattern, CultureInfo.DefaultThreadCurrentCulture)}";
							// The count is passed twice: once to pick the plural form and once as
							// the format argument.
							tvh.MembersQtyView.Text = tvh.MembersQtyView.Context.Resources.GetQuantityString(Wearable.Android.Resource.Plurals.travelPlanPanelistCount, item.Members.Count, item.Members.Count);

							var childIdx = 0;

							// Name views already in the grid are reused and missing ones are
							// inflated and added; a holder that showed 5 members and now shows 3
							// reuses 3 views and the loop below removes the other 2.
							foreach (var member in item.Members)
							{
								TextView? memberTextView;

								if (childIdx < tvh.MembersGridView.ChildCount)
									memberTextView = tvh.MembersGridView.GetChildAt(childIdx) as TextView;
								else
								{
									var inflater = tvh.MembersGridView.Context.GetSystemService(Context.LayoutInflaterService) as LayoutInflater;
									memberTextView = inflater.Inflate(Wearable.Android.Resource.Layout.travel_plan_panelist, null, false) as TextView;

									tvh.MembersGridView.AddView(memberTextView);
								}

								memberTextView!.Text = member.MemberName;

								childIdx++;
							}

							// Removing at the same index shifts later children down, so this drops
							// every surplus view from the end of the reused ones.
							while (childIdx < tvh.MembersGridView.ChildCount)
							{
								tvh.MembersGridView.RemoveViewAt(childIdx);
							}

							tvh.ExpandableAreaView.Visibility = item.IsExpanded ? ViewStates.Visible : ViewStates.Gone;

							// Zero duration applies the change at once; a ScaleY of -1 flips the
							// chevron vertically for expanded rows.
							tvh.ChevronImageView.Animate()
								.SetDuration(0)
								.ScaleY(item.IsExpanded ? -1 : 1);

							// Each clickable view carries its holder so the shared listeners can
							// find it; the item view carries the position used by edit and delete.
							tvh.ExpandCollapseClickArea.Tag = tvh.DeleteTripButton.Tag = tvh.EditTripButton.Tag = tvh;
							tvh.ItemView.Tag = new Java.Lang.Integer(position);

							tvh.ExpandCollapseClickArea.SetOnClickListener(expandCollapseClickListener);
							tvh.DeleteTripButton.SetOnClickListener(deleteTripClickListener);
							tvh.EditTripButton.SetOnClickListener(editTripClickListener);
						}

						break;
					}
				case ViewTypeInfo:
					{
						if (holder is InfoViewHolder infoViewHolder)
						{
							// The footer has no per-row state, so only its add button listener is
							// reset.
							infoViewHolder.AddTravelPlanButton.SetOnClickListener(null);
							infoViewHolder.AddTravelPlanButton.SetOnClickListener(addTripClickListener);
						}

						break;
					}
				case ViewTypeNoTrips:
					{
						break;
					}
				default:
					// Any view type other than the three constants throws.
					throw new NotSupportedException();
			}
		}

		public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
		{
			return viewType switch
			{
				ViewTypeNoTrips => new NoTripsViewHolder(LayoutInflater.From(parent.Context)!.Inflate(Wearable.Android.Resource.Layout.travel_plan_no_trips, parent, false)!),
				ViewTypeTravelPlan => new TravelPlanViewHolder(LayoutInflater.From(parent.Context)!.Inflate(Wearable.Android.Resource.Layout.travel_plan_info, parent, false)!),
				ViewTypeInfo => new InfoViewHolder(LayoutInflater.From(parent.Context)!.Inflate(Wearable.Android.Resource.Layout.travel_plan_info_footer, parent, false)!),
				_ => throw new NotSupportedException(),
			};
		}

		/// <summary>
		/// A row's id is simply its position.
		/// </summary>
		public override long GetItemId(int position) => position;

		/// <summary>
		/// Three plans give four rows, the last being the footer; no plans give two rows.
		/// </summary>
		public override int ItemCount => items.Count > 0
			? items.Count + 1 // +info block
			: 2; // info block + no trips message

		/// <summary>
		/// With 3 items, positions 0 to 2 are plans and 3 is the footer; with none, position 0 is
		/// the no-trips row and 1 the footer.
		/// </summary>
		public override int GetItemViewType(int position) => items.Count > 0
			? (position < items.Count ? ViewTypeTravelPlan : ViewTypeInfo)
			: (position == 0 ? ViewTypeNoTrips : ViewTypeInfo);

		/// <summary>
		/// Looks up its child views once at creation; the null-forgiving operators rely on the
		/// travel_plan_info layout containing each id.
		/// </summary>
		private sealed class TravelPlanViewHolder : RecyclerView.ViewHolder
		{
			public TravelPlanViewHolder(global::Android.Views.View itemView) : base(itemView)
			{
				ExpandCollapseClickArea = itemView.FindViewById(Wearable.Android.Resource.Id.travel_plan_expand_collapse_area)!;
				ChevronImageView = itemView.FindViewById<ImageView>(Wearable.Android.Resource.Id.travel_plan_chevron)!;
				DatesView = itemView.FindViewById<TextView>(Wearable.Android.Resource.Id.travel_plan_dates)!;
				MembersQtyView = itemView.FindViewById<TextView>(Wearable.Android.Resource.Id.travel_plan_members_qty)!;
				ExpandableAreaView = itemView.FindViewById(Wearable.Android.Resource.Id.travel_plan_expandable_area)!;
				MembersGridView = itemView.FindViewById<MultilineHorizontalLayout>(Wearable.Android.Resource.Id.travel_plan_members)!;
				DeleteTripButton = itemView.FindViewById(Wearable.Android.Resource.Id.travel_plan_delete)!;
				EditTripButton = itemView.FindViewById(Wearable.Android.Resource.Id.travel_plan_edit)!;
			}

			public global::Android.Views.View ExpandCollapseClickArea { get; }
			public ImageView ChevronImageView { get; }
			public TextView DatesView { get; }
			public TextView MembersQtyView { get; }
			public global::Android.Views.View ExpandableAreaView { get; }
			public MultilineHorizontalLayout MembersGridView { get; }
			public global::Android.Views.View DeleteTripButton { get; }
			public global::Android.Views.View EditTripButton { get; }
		}

		private sealed class InfoViewHolder : RecyclerView.ViewHolder
		{
			public InfoViewHolder(global::Android.Views.View itemView) : base(itemView)
			{
				AddTravelPlanButton = itemView.FindViewById(Wearable.Android.Resource.Id.addTravelPlanButton)!;
			}

			public global::Android.Views.View AddTravelPlanButton { get; }
		}

		private sealed class NoTripsViewHolder : RecyclerView.ViewHolder
		{
			public NoTripsViewHolder(global::Android.Views.View itemView) : base(itemView)
			{
			}
		}

		/// <summary>
		/// Pairs a plan member with the display name resolved from panelist profiles in
		/// UpdateTravelPlans.
		/// </summary>
		private sealed class TravelPlanItemMemberInfo
		{
			public TravelPlanItemMemberInfo(ReadOnlyTravelPlanMemberInfo memberInfo, string memberName)
			{
				MemberInfo = memberInfo;
				MemberName = memberName;
			}

			public ReadOnlyTravelPlanMemberInfo MemberInfo { get; }
			public string MemberName { get; }
		}

		/// <summary>
		/// Only IsExpanded can change after construction; dates and members stay as built.
		/// </summary>
		private sealed class TravelPlanItem
		{
			public TravelPlanItem(DateTime startDate, DateTime endDate, ReadOnlyCollection<TravelPlanItemMemberInfo> members, bool isExpanded)
			{
				StartDate = startDate;
				EndDate = endDate;
				Members = members;
				IsExpanded = isExpanded;
			}

			public DateTime StartDate { get; }
			public DateTime EndDate { get; }
			public ReadOnlyCollection<TravelPlanItemMemberInfo> Members { get; }
			public bool IsExpanded { get; set; }
		}

		/// <summary>
		/// Holds the adapter through a weak reference, so the listener does not by itself keep the
		/// adapter alive.
		/// </summary>
		private sealed class ExpandCollapseClickListener : JavaObject, global::Android.Views.View.IOnClickListener
		{
			private readonly System.WeakReference<TravelPlansAdapter> wAdapter;

			public ExpandCollapseClickListener(TravelPlansAdapter adapter) => wAdapter = new WeakReference<TravelPlansAdapter>(adapter);

			void global::Android.Views.View.IOnClickListener.OnClick(global::Android.Views.View? v)
			{
				// Clicks on views without a holder tag, or after the adapter has been collected,
				// do nothing.
				if (v?.Tag is TravelPlanViewHolder vh && wAdapter.TryGetTarget(out var adapter))
				{
					adapter.OnExpandCollapseItemClicked(vh);
				}
			}
		}

		private sealed class DeleteTripClickListener : JavaObject, global::Android.Views.View.IOnClickListener
		{
			private readonly System.WeakReference<TravelPlansAdapter> wAdapter;

			public DeleteTripClickListener(TravelPlansAdapter adapter) => wAdapter = new WeakReference<TravelPlansAdapter>(adapter);

			void global::Android.Views.View.IOnClickListener.OnClick(global::Android.Views.View? v)
			{
				if (v?.Tag is TravelPlanViewHolder vh && wAdapter.TryGetTarget(out var adapter))
				{
					adapter.OnDeleteTripClicked(vh);
				}
			}
		}

		private sealed class EditTripClickListener : JavaObject, global::Android.Views.View.IOnClickListener
		{
			private readonly System.WeakReference<TravelPlansAdapter> wAdapter;

			public EditTripClickListener(TravelPlansAdapter adapter) => wAdapter = new WeakReference<TravelPlansAdapter>(adapter);

			void global::Android.Views.View.IOnClickListener.OnClick(global::Android.Views.View v)
			{
				if (v?.Tag is TravelPlanViewHolder vh && wAdapter.TryGetTarget(out var adapter))
				{
					adapter.OnEditTripClicked(vh);
				}
			}
		}

		/// <summary>
		/// Needs no tag, since adding a trip does not depend on a row.
		/// </summary>
		private sealed class AddTripClickListener : JavaObject, global::Android.Views.View.IOnClickListener
		{
			private readonly System.WeakReference<TravelPlansAdapter> wAdapter;

			public AddTripClickListener(TravelPlansAdapter adapter) => wAdapter = new WeakReference<TravelPlansAdapter>(adapter);

			void global::Android.Views.View.IOnClickListener.OnClick(global::Android.Views.View v)
			{
				if (wAdapter.TryGetTarget(out var adapter))
					adapter.OnAddTripClicked();
			}
		}
	}
}

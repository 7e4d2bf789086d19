/*
 * Feeds a RecyclerView for a travel plan confirmation screen: a header with the trip dates and
 * member count, one row per trip member, and a footer with a contact link. Positions are mapped
 * onto these three view types from the member count. A click on the footer link is forwarded
 * through the ContactPRS event. UpdateData must run before the list is laid out.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Caltavia.Android;
using Caltavia.Common;
using Wearable.Common;

#nullable enable

namespace Wearable.Android
{
	public sealed class TravelPlanConfirmationAdapter : RecyclerView.Adapter
	{
		private const int ViewTypeHeader = 1;
		private const int ViewTypeTripMember = 2;
		private const int ViewTypeFooter = 3;

		/// <summary>
		/// Null until UpdateData is called; ItemCount and binding dereference it, so the adapter
		/// must not be laid out before then.
		/// </summary>
		private ReadOnlyCollection<ReadOnlyHouseholdPanelistProfile>? tripMembers;
		private DateTime startDate;
		private DateTime endDate;

		/// <summary>
		/// Two extra rows, for the header and the footer. With 3 members the count is 5: header at
		/// 0, members at 1 to 3, footer at 4.
		/// </summary>
		public override int ItemCount => tripMembers!.Count + 2;

		public event Action? ContactPRS;

		public void UpdateData(ReadOnlyCollection<ReadOnlyHouseholdPanelistProfile> tripMembers, DateTime startDate, DateTime endDate)
		{
			CaltaviaApp.CheckUIThread();

			this.tripMembers = tripMembers;
			this.startDate = startDate;
			this.endDate = endDate;
			// Refreshes the whole list, because the header text depends on both the dates and the
			// member count.
			NotifyDataSetChanged();
		}

		public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
		{
			switch (holder.ItemViewType)
			{
				case ViewTypeTripMember:
					if (holder is TripMemberViewHolder tripMemberHolder)
					{
						// Member rows start at position 1, after the header, so position 1 maps to
						// index 0.
						var member = tripMembers![position - 1];
						tripMemberHolder.AvatarView.SetAvatar(member.ProfileIcon);
						tripMemberHolder.NameView.Text = member.PreferredName;
					}
					break;
				case ViewTypeHeader:
					if (holder is HeaderViewHolder headerHolder)
					{
						// Both dates use the same short pattern and the default thread culture,
						// inserted into a localized label.
						headerHolder.DatesView.Text = headerHolder.DatesView.Context!.GetString(Resource.String.travel_plan_confirmation_dates_label, this.startDate.ToString(TravelPlanBaseActivity.ShortDatePattern, CultureInfo.DefaultThreadCurrentCulture), this.endDate.ToString(TravelPlanBaseActivity.ShortDatePattern, CultureInfo.DefaultThreadCurrentCulture));
						headerHolder.MembersCountView.Text = headerHolder.MembersCountView.Context!.Resources!.GetQuantityString(Resource.Plurals.num_people, this.tripMembers!.Count, this.tripMembers.Count);
					}
					break;
				case ViewTypeFooter:
					if (holder is FooterViewHolder footerHolder)
					{
						// Removing the handler before adding it keeps a rebound footer from
						// invoking ContactPRS more than once per click.
						footerHolder.PRSLink.Click -= OnPanelRelationsClicked;
						footerHolder.PRSLink.Click += OnPanelRelationsClicked;
					}
					break;
				default:
					throw new NotSupportedException();
			}
		}

		private void OnPanelRelationsClicked(object? _1, EventArgs _2)
		{
			ContactPRS?.Invoke();
		}

		public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
		{
			return viewType switch
			{
				ViewTypeHeader => new HeaderViewHolder(LayoutInflater.From(parent.Context!)!.Inflate(Resource.Layout.list_item_travel_plan_confirmation_header, parent, false)),
				ViewTypeTripMember => new TripMemberViewHolder(LayoutInflater.From(parent.Context!)!.Inflate(Resource.Layout.list_item_travel_plan_confirmation_member, parent, false)),
				ViewTypeFooter => new FooterViewHolder(LayoutInflater.From(parent.Context!)!.Inflate(Resource.Layout.list_item_travel_plan_confirmation_footer, parent, false)),
				_ => throw new NotSupportedException(),
			};
		}

		/// <summary>
		/// The position serves as the item ID, so IDs follow the row position and not a particular
		/// member.
		/// </summary>
		public override long GetItemId(int position) => position;

		public override int GetItemViewType(int position)
		{
			return position switch
			{
				0 => ViewTypeHeader,
				var p when p <= this.tripMembers!.Count => ViewTypeTripMember,
				_ => ViewTypeFooter,
			};
		}

		private sealed class HeaderViewHolder : RecyclerView.ViewHolder
		{
			public TextView DatesView { get; }
			public TextView MembersCountView { get; }

			public HeaderViewHolder(View itemView) : base(itemView)
			{
				DatesView = itemView.FindViewById<TextView>(Resource.Id.TripDatesTextView)!;
				MembersCountView = itemView.FindViewById<TextView>(Resource.Id.TripMembersCountTextView)!;
			}
		}

		private sealed class TripMemberViewHolder : RecyclerView.ViewHolder
		{
			public ImageView AvatarView { get; }
			public TextView NameView { get; }

			public TripMemberViewHolder(View itemView) : base(itemView)
			{
				AvatarView = itemView.FindViewById<ImageView>(Resource.Id.TripMemberAvatarContainer)!;
				AvatarView.SetViewClipToOutline();
				NameView = itemView.FindViewById<TextView>(Resource.Id.TripMemberNameTextView)!;
			}
		}

		private sealed class FooterViewHolder : RecyclerView.ViewHolder
		{
			public ClickableTextSpan PRSLink { get; }

			public FooterViewHolder(View itemView) : base(itemView)
			{
				var prsTextView = itemView.FindViewById<TextView>(Resource.Id.TravelPlanDetailsFooterTextView)!;
				// SetupTextWithLinks returns one link per resource passed, in order. Only
				// ContactUs is given, so index 0 is that link.
				PRSLink = prsTextView.SetupTextWithLinks(
					Resource.String.travel_plan_confirm_pr_label,
					// Note: these MUST be ordered.  First element == first link, etc.
					Resource.String.ContactUs
				)[0];
			}
		}
	}
}

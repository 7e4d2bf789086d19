/*
 * Lists household members in a RecyclerView as panelist rows with a separator row between each
 * pair, and raises PanelistSelected with the member whose row is tapped. Each row stores its
 * member's panelist id in the view tag, and the click handler finds the member by that id rather
 * than by row position. SetData replaces the list, and changing Enabled toggles every row; both
 * force a full rebind.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Caltavia.Android;
using Wearable.Common;

namespace Wearable.Android
{
	public sealed class HotColdFindMeterAdapter : RecyclerView.Adapter, View.IOnClickListener
	{
		/// <summary>
		/// Raised from the click handler with the member found by the tapped row's id.
		/// </summary>
		public event Action<ReadOnlyHouseholdPanelistProfile> PanelistSelected;

		public const int ViewTypePanelistInfo = 1;
		public const int ViewTypeSeparator = 2;

		readonly List<ReadOnlyHouseholdPanelistProfile> items = new List<ReadOnlyHouseholdPanelistProfile>();

		bool isEnabled = true;

		public override int ItemCount
		{
			// Panelists take the even rows and separators the odd rows between them. Three members
			// give five rows, and an empty list gives zero rather than minus one.
			get => items.Any() ? (items.Count << 1) - 1 : 0;
		}

		public bool Enabled
		{
			get
			{
				CaltaviaApp.CheckUIThread();

				return isEnabled;
			}
			set
			{
				CaltaviaApp.CheckUIThread();

				// Rebinds only when the value changes, so the new state reaches every visible row.
				if (isEnabled != value)
				{
					isEnabled = value;
					NotifyDataSetChanged();
				}
			}
		}

		/// <summary>
		/// The row position also serves as its item id.
		/// </summary>
		public override long GetItemId(int position)
			=> position;

		public override int GetItemViewType(int position)
			=> (position % 2) == 0 ? ViewTypePanelistInfo : ViewTypeSeparator;

		public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
		{
			switch (holder)
			{
			case PanelistInfoViewHolder vh:
				{
					// Halving the row position gives the member index; for example, row 4 maps to
					// items[2].
					var member = items[position >> 1];

					vh.ItemView.Enabled = Enabled;
					vh.PanelistId = member.PanelistId;
					// The tag is rewritten with this member's id before the listener is set again,
					// so a click reads the member now bound to the row.
					vh.ItemView.SetOnClickListener(null);
					vh.ProfileImageView.SetAvatar(member.ProfileIcon);
					vh.NameTextView.Text = member.UsedName;
					vh.IdTextView.Text = member.PanelistId;
					vh.ItemView.SetOnClickListener(this);

					break;
				}
			case SeparatorViewHolder vh:
				break;
			default:
				throw new NotSupportedException();
			}
		}

		public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
			=> viewType switch
			{
				ViewTypeSeparator => new SeparatorViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.hcmf_members_separator, parent, false)),
				ViewTypePanelistInfo => new PanelistInfoViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.hcmf_members_item, parent, false)),
				_ => throw new NotSupportedException(),
			};

		public void SetData(IEnumerable<ReadOnlyHouseholdPanelistProfile> items)
		{
			CaltaviaApp.CheckUIThread();

			this.items.Clear();
			// A null input leaves the list empty.
			if (items != null)
				this.items.AddRange(items);

			NotifyDataSetChanged();
		}

		void View.IOnClickListener.OnClick(View v)
		{
			// Rows without a string tag, or whose id is no longer in the list, are ignored; the id
			// comparison ignores case.
			if (v.Tag is Java.Lang.String tag)
			{
				var panelistId = tag.ToString();
				var member = items.FirstOrDefault(item => string.Equals(item.PanelistId, panelistId, StringComparison.OrdinalIgnoreCase));

				if (member != null)
					PanelistSelected?.Invoke(member);
			}
		}

		private sealed class PanelistInfoViewHolder : RecyclerView.ViewHolder
		{
			/// <summary>
			/// Stores the id in the row view's tag as a Java string for the adapter's click handler
			/// to read; null is stored as an empty string.
			/// </summary>
			public string PanelistId
			{
				get => (ItemView.Tag as Java.Lang.String)?.ToString() ?? string.Empty;
				set => ItemView.Tag = new Java.Lang.String(value ?? string.Empty);
			}

			public ImageView ProfileImageView { get; }
			public TextView NameTextView { get; }
			public TextView IdTextView { get; }

			public PanelistInfoViewHolder(View itemView) : base(itemView)
			{
				ProfileImageView = itemView.FindViewById<ImageView>(Resource.Id.hcmfMemberImage);
				ProfileImageView.SetViewClipToOutline();
				NameTextView = itemView.FindViewById<TextView>(Resource.Id.hcmfMemberName);
				IdTextView = itemView.FindViewById<TextView>(Resource.Id.hcmfMemberId);
			}
		}

		private sealed class SeparatorViewHolder : RecyclerView.ViewHolder
		{
			public SeparatorViewHolder(View itemView) : base(itemView)
			{
			}
		}
	}
}

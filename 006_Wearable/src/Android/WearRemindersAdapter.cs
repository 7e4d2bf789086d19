/*
 * Feeds wear reminders to a RecyclerView as an interleaved list. Each reminder takes an even
 * position and is followed by a separator, except after the last reminder, where a footer takes
 * that slot. Binding fills the name and time of day and stores the reminder id in the row's Tag. A
 * click looks the id up and raises ReminderItemClicked. UpdateReminders replaces the list, and
 * Enabled rebinds every row to enable or disable it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Views;
using Java.Lang;
using Caltavia.Android;
using Wearable.Common;
using AndroidX.RecyclerView.Widget;
using static Android.Views.View;

namespace Wearable.Android
{
    public sealed class WearRemindersAdapter: RecyclerView.Adapter, IOnClickListener
    {
        private const int ViewTypeReminder = 1;

        private const int ViewTypeSeparator = 2;

        private const int ViewTypeFooter = 3;

        private readonly List<WearReminder> reminders = new List<WearReminder>();

        private bool isEnabled = true;

        public event EventHandler<WearReminder> ReminderItemClicked;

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

                // Rebinding happens only when the value actually changes.
                if (isEnabled != value) {
                    isEnabled = value;
                    NotifyDataSetChanged();
                }
            }
        }

        public override int ItemCount
        {
            get
            {
                // Two slots per reminder: 3 reminders give 6 slots laid out as reminder,
                // separator, reminder, separator, reminder, footer. No reminders give 0 slots and
                // no footer.
                return reminders.Count << 1;
            }
        }

        public void UpdateReminders(IEnumerable<WearReminder> reminders)
        {
            CaltaviaApp.CheckUIThread();

            this.reminders.Clear();
            // The sequence is copied, so later changes to it show up only on the next call.
            this.reminders.AddRange(reminders);

            NotifyDataSetChanged();
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            switch (holder.ItemViewType)
            {
                case ViewTypeReminder:
                    if (holder is ReminderViewHolder reminderViewHolder) {
                        // The listener is detached while the row is rebound and attached again
                        // only after its Tag holds the new id.
                        reminderViewHolder.ItemView.SetOnClickListener(null);

                        // Halving maps an even slot to its reminder, so slot 4 shows reminder 2.
                        var reminder = reminders[position >> 1];

                        reminderViewHolder.ItemView.Enabled = Enabled;

                        reminderViewHolder.TitleView.Text = reminder.Name;
                        // DayOffset is added to DateTimeProvider.Today. "hh:mm tt" gives two-digit
                        // 12-hour hours, minutes and the AM/PM designator.
                        reminderViewHolder.TimeView.Text = Utils.Common.DateTimeProvider.Today.Add(reminder.DayOffset).ToString("hh:mm tt");

                        // Tag must be a Java object, so the id is boxed as Integer; clicks then
                        // resolve by id rather than by position.
                        reminderViewHolder.ItemView.Tag = new Integer(reminder.Id);
                        reminderViewHolder.ItemView.SetOnClickListener(this);
                    }

                    break;

                case ViewTypeSeparator:
                case ViewTypeFooter:
                    break;

                default:
                    throw new System.NotSupportedException();
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            return viewType switch
            {
                ViewTypeReminder => new ReminderViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.WearReminderListItem, parent, false)),
               ViewTypeSeparator => new SeparatorViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.WearReminderListSeparator, parent, false)),
               ViewTypeFooter => new FooterViewHolder(new View(parent.Context) {
                   LayoutParameters = new ViewGroup.LayoutParams(
                       -1,
                       System.Convert.ToInt32(parent.Context.Resources.GetDimension(Resource.Dimension.WearReminderListFooterHeight)))
               }),
                _ => throw new System.NotSupportedException(),
            };
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override int GetItemViewType(int position)
        {
            // Even slots are reminders; odd slots are separators, except the final slot, which is
            // the footer. With ItemCount 6, slots 1 and 3 are separators and slot 5 is the footer.
            return ((position & 1) == 0) ? ViewTypeReminder : (position < (ItemCount - 1) ? ViewTypeSeparator : ViewTypeFooter);
        }

        void IOnClickListener.OnClick(View v)
        {
            if (v.Tag is Integer rTag) {
                var reminderId = rTag.IntValue();
                // If the reminder has been removed since binding, no event is raised; with
                // duplicate ids, the first match wins.
                var reminder = reminders.FirstOrDefault(item => item.Id == reminderId);
                if (reminder != null) {
                    ReminderItemClicked?.Invoke(this, reminder);
                }
            }
        }

        private sealed class ReminderViewHolder : RecyclerView.ViewHolder
        {
            public global::Android.Widget.TextView TitleView { get; }

            public global::Android.Widget.TextView TimeView { get; }

            public ReminderViewHolder(View itemView)
                : base(itemView)
            {
                TitleView = itemView.FindViewById<global::Android.Widget.TextView>(Resource.Id.wear_reminder_title);
                TimeView = itemView.FindViewById<global::Android.Widget.TextView>(Resource.Id.wear_reminder_time);
            }
        }

        private sealed class SeparatorViewHolder : RecyclerView.ViewHolder
        {
            public SeparatorViewHolder(View itemView)
                : base(itemView)
            {
            }
        }

        private sealed class FooterViewHolder : RecyclerView.ViewHolder
        {
            public FooterViewHolder(View itemView)
                : base(itemView)
            {
                // The footer's only content is this background colour.
                itemView.SetBackgroundColor(new global::Android.Graphics.Color(AndroidX.Core.Content.ContextCompat.GetColor(itemView.Context, Resource.Color.primaryDarkColor)));
            }
        }
    }
}

/*
 * Feeds a RecyclerView with reward payments grouped by year. UpdateRewards groups the given items
 * by the year of their period start, newest year and newest period first, and stores them in
 * rewardList. ItemCount, GetItemViewType and OnBindViewHolder each derive the same flat layout
 * from rewardList: a year header before each year's months, no header for a newest group that
 * falls in the current year, and one hidden header row at the end. Month rows open and close when
 * their header is tapped, and expandedItems remembers which items are open. The three layout
 * methods rely on the same position arithmetic, so a change to one must be matched in the others.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using AndroidX.RecyclerView.Widget;
using Java.Util;
using Android.Views;
using Android.Widget;

using Caltavia.Android;
using Wearable.Common;
using Utils.Common;

namespace Wearable.Android
{
    public sealed partial class RewardsAdapter : RecyclerView.Adapter, View.IOnClickListener
    {
        public override int ItemCount
        {
            // Counts every item plus one header row per year, plus one more when the newest year
            // is not the current one. For example, two items in 2023 and one in 2022, viewed in a
            // later year, give 3 + 2 + 1 = 6 rows: header, a, b, header, c, hidden header. An
            // empty list gives 0, so the First() calls never run on empty data.
            get { return rewardList.Any() ? rewardList.Sum(yRewards => yRewards.Count) + (rewardList.First().First().ParsedPeriodStart.Year == DateTimeProvider.Now.Year ? rewardList.Count : rewardList.Count + 1) : 0; }
        }

        public override int GetItemViewType(int position)
        {
            // For each year group, the Select computes the position of the header row that follows
            // it: items up to and including that group, plus its index, plus 1 when the newest
            // year is not current. In the 6-row example these positions are 3 and 5. A position is
            // a year header if it equals the first such value at or above it, or if it is 0 and
            // the newest year is not current.
            return ((position != 0) || (rewardList.First().First().ParsedPeriodStart.Year == DateTimeProvider.Today.Year)) && (position != rewardList.Select((yRewards, idx) => rewardList.Take(idx + 1).Sum(b => b.Count) + idx + ((rewardList.First().First().ParsedPeriodStart.Year == DateTimeProvider.Today.Year) ? 0 : 1)).First(c => c >= position)) ? ViewTypeMonth : ViewTypeYear;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // AggregateCount is the position of the header placed before group idx. A current-year
            // newest group has no header, so it gets -1. In the 6-row example the values are 0 and
            // 3.
            var posToYearIdx = rewardList.Select((yRewards, idx) => new { YearIdx = idx, AggregateCount = rewardList.Take(idx).Sum(b => b.Count) + idx - (rewardList.First().First().ParsedPeriodStart.Year == DateTimeProvider.Today.Year ? 1 : 0) }).ToArray();

            {
                var vhM = holder as RewardsMonthViewHolder;
                if (vhM != null)
                {
                    // Takes the last group whose header lies before this position and offsets into
                    // it. For example, position 4 with headers at 0 and 3 picks group 1 and item 4
                    // - 3 - 1 = 0.
                    var it = posToYearIdx.Last(c => c.AggregateCount < position);
                    var item = rewardList[it.YearIdx][position - it.AggregateCount - 1];

                    // Amounts are always formatted with the English culture, so the decimal
                    // separator does not follow the device language.
                    var cinvC = CultureInfo.GetCultureInfoByIetfLanguageTag("en");

                    vhM.HeaderArea.Tag = vhM;
                    vhM.HeaderArea.SetOnClickListener(null);
                    vhM.HeaderArea.SetOnClickListener(this);

                    // Expansion state is kept per item, so a recycled holder shows the state of the
                    // item it now shows.
                    vhM.BoundItem = item;
                    // Both the holder state and the chevron are reset from expandedItems on every
                    // bind. A recycled holder keeps its previous values until then.
                    vhM.IsExpanded = expandedItems.Contains(item);
                    // A zero-duration animation applies the flipped or normal chevron at once.
                    vhM.Chevron.Animate().SetDuration(0).ScaleY(vhM.IsExpanded ? -1f : 1f);
                    vhM.ExpandableArea.Visibility = vhM.IsExpanded? ViewStates.Visible : ViewStates.Gone;

                    vhM.MonthName.Text = item.Name;
                    // The literal text "null", in any case, counts as a missing check number and
                    // shows the placeholder.
                    if (string.Equals(item.CheckNo, "null", StringComparison.InvariantCultureIgnoreCase))
                    {
                        vhM.ReceiptId.SetText(Resource.String.time_tracker_check_no_placeholder);
                    }
                    else
                        vhM.ReceiptId.Text = vhM.ReceiptId.Context.GetString(Resource.String.time_tracker_check_no, item.CheckNo);
                    // The receipt line is shown for every check payment, and for a direct payment
                    // only when it has a check number.
                    vhM.ReceiptId.Visibility = item.PaymentType == PaymentType.Check || (item.PaymentType == PaymentType.Direct && !string.IsNullOrEmpty(item.CheckNo)) ? ViewStates.Visible : ViewStates.Gone;
                    vhM.TotalPayment.Text = string.Format(cinvC, "$ {0:0.00}", item.BonusTotal);
                    vhM.DatesRange.Text = $"{GetMonthDayShortString(item.ParsedPeriodStart)} - {GetMonthDayShortString(item.ParsedPeriodEnd)}";

                    var layoutInflater = (((vhM.WeekContainer.Context as WearableAppActivity)!).LayoutInflater);

                    vhM.WeekContainer.RemoveAllViews();
                    // Details with a week number become week rows. The remaining details are
                    // listed under other bonuses further down.
                    var weeksDetails = item.Details.Where(d => d.WeekNo.HasValue);
                    vhM.WeekUpperSeparator.Visibility = weeksDetails.Any() ? ViewStates.Visible : ViewStates.Gone;
                    foreach (var weekDetails in weeksDetails)
                    {
                        var detailsView = layoutInflater.Inflate(Resource.Layout.view_rewards_component, null, false);
                        detailsView.FindViewById<TextView>(Resource.Id.rewardLabel).Text = vhM.WeekContainer.Context.GetString(Resource.String.rewards_week_no, weekDetails.WeekNo.Value);
                        // A positive amount gets the accent check icon. Zero or a negative amount
                        // gets the gray close icon.
                        detailsView.FindViewById<ImageView>(Resource.Id.rewardIndicator).SetImageResource(weekDetails.Value > 0f ? Resource.Drawable.ic_tc_accent_check_circle : Resource.Drawable.ic_tc_gray_close_circle);
                        detailsView.FindViewById<TextView>(Resource.Id.rewardMoney).Text = string.Format(cinvC, "$ {0:0.00}", weekDetails.Value);
                        vhM.WeekContainer.AddView(detailsView);
                    }

                    // Builds a context with the English locale so that each known bonus resource
                    // can be read in English as well as in the device language.
                    var cfg = new Configuration(vhM.WeekContainer.Context.Resources.Configuration);
                    cfg.SetLocale(new Locale("en")); // proper translations are keys in xml, this must be culture native
                    var ctx = vhM.WeekContainer.Context.CreateConfigurationContext(cfg);
                    // Maps the lowercased English text of each known bonus to its localized text.
                    // ToDictionary throws if two of those resources have the same English text.
                    var locI18N = OtherBonusesResIdLookup.ToDictionary(resId => ctx.GetString(resId).ToLower(CultureInfo.InvariantCulture), resId => vhM.WeekContainer.Context.GetString(resId));

                    vhM.OtherBonusesContainer.RemoveAllViews();
                    var bonuses = item.Details.Where(d => !d.WeekNo.HasValue);
                    vhM.OtherBonuses.Visibility = bonuses.Any() ? ViewStates.Visible : ViewStates.Gone;
                    foreach (var bonus in bonuses)
                    {
                        var detailsView = layoutInflater.Inflate(Resource.Layout.view_rewards_component, null, false);
                        // A label is matched against the English texts without regard to case. A
                        // label with no match is shown as it came.
                        detailsView.FindViewById<TextView>(Resource.Id.rewardLabel).Text = locI18N.TryGetValue(bonus.Label.ToLower(CultureInfo.InvariantCulture), out var loc) ? loc : bonus.Label;
                        detailsView.FindViewById(Resource.Id.rewardIndicator).Visibility = ViewStates.Gone;
                        detailsView.FindViewById<TextView>(Resource.Id.rewardMoney).Text = string.Format(cinvC, "$ {0:0.00}", bonus.Value);
                        vhM.OtherBonusesContainer.AddView(detailsView);
                    }

                    return;
                }
            }
            {
                var vhY = holder as RewardsYearViewHolder;
                if (vhY != null)
                {
                    // Only the trailing header row finds no group at or after its position. It is
                    // hidden and its text cleared.
                    var it = posToYearIdx.FirstOrDefault(c => c.AggregateCount >= position);
                    if (it == null)
                    {
                        vhY.YearViewableArea.Visibility = ViewStates.Gone;
                        vhY.Year.Text = string.Empty;
                    }
                    else
                    {
                        vhY.YearViewableArea.Visibility = ViewStates.Visible;
                        vhY.Year.Text = rewardList[it.YearIdx].First().ParsedPeriodStart.Year.ToString();
                    }

                    return;
                }
            }
            // Reached only for a holder of neither type.
            throw new NotSupportedException();
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // The view type comes from GetItemViewType. Any other value throws.
            return viewType switch
            {
                ViewTypeMonth => new RewardsMonthViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.view_rewards_month, parent, false)),
                ViewTypeYear => new RewardsYearViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.view_rewards_year, parent, false)),
                _ => throw new NotSupportedException(),
            };
        }

        /// <summary>
        /// The ViewHolder object that holds references to the our widgets.
        /// </summary>
        sealed class RewardsMonthViewHolder : RecyclerView.ViewHolder
        {
            /// <summary>
            /// Looks up the month row's views once, so binding does not search the layout again.
            /// </summary>
            public RewardsMonthViewHolder(View itemView) : base(itemView)
            {
                HeaderArea = itemView.FindViewById(Resource.Id.monthRewards);
                Chevron = itemView.FindViewById<ImageView>(Resource.Id.chevron);
                ExpandableArea = itemView.FindViewById(Resource.Id.rewardsPayments);
                MonthName = itemView.FindViewById<TextView>(Resource.Id.month_name);
                ReceiptId = itemView.FindViewById<TextView>(Resource.Id.receipt_id);
                TotalPayment = itemView.FindViewById<TextView>(Resource.Id.total_payment);
                DatesRange = itemView.FindViewById<TextView>(Resource.Id.dates_range);
                WeekUpperSeparator = itemView.FindViewById(Resource.Id.weekUpperSeparator);
                WeekContainer = itemView.FindViewById<LinearLayout>(Resource.Id.weeks_rewards);
                OtherBonusesContainer = itemView.FindViewById<LinearLayout>(Resource.Id.bonus_rewards);
                OtherBonuses = itemView.FindViewById(Resource.Id.bonuses);
            }

            /// <summary>
            /// IsExpanded and BoundItem are set on each bind and read by OnClick to toggle the
            /// right item.
            /// </summary>
            public bool IsExpanded { get; set; }
            public ReadOnlyProfileBonus BoundItem { get; set; }
            public View HeaderArea { get; }
            public ImageView Chevron { get; }
            public View ExpandableArea { get; }
            public TextView MonthName { get; }
            public TextView ReceiptId { get; }
            public TextView TotalPayment { get; }
            public TextView DatesRange { get; }
            public View WeekUpperSeparator { get; }
            public LinearLayout WeekContainer { get; }
            public LinearLayout OtherBonusesContainer { get; }
            public View OtherBonuses { get; }
        }

        sealed class RewardsYearViewHolder : RecyclerView.ViewHolder
        {
            /// <summary>
            /// YearViewableArea is the part of the header that is hidden for the trailing empty
            /// row.
            /// </summary>
            public RewardsYearViewHolder(View itemView) : base(itemView)
            {
                Year = itemView.FindViewById<TextView>(Resource.Id.rewards_year);
                YearViewableArea = itemView.FindViewById(Resource.Id.yearViewable);
            }

            public TextView Year { get; }

            public View YearViewableArea { get; }
        }

        /// <summary>
        /// Returned by GetItemViewType and matched in OnCreateViewHolder.
        /// </summary>
        const int ViewTypeMonth = 1, ViewTypeYear = 2;
        /// <summary>
        /// Resources for the bonus kinds whose labels are translated in OnBindViewHolder. Any other
        /// label is shown unchanged.
        /// </summary>
        static readonly ReadOnlyCollection<int> OtherBonusesResIdLookup = Array.AsReadOnly(new[]
        {
            Resource.String.rewards_report_HOLIDAY,
            Resource.String.rewards_report_PAYADJUSTMENT,
            Resource.String.rewards_report_PAYADJUSTMENT2,
            Resource.String.rewards_report_SICKPAYDIVERSITY,
            Resource.String.rewards_report_SICKPAYFIRSTAID,
            Resource.String.rewards_report_VACATION,
        });

        /// <summary>
        /// Turns the current culture's short date pattern into a month-and-day pattern. For
        /// example, "M/d/yyyy" becomes "M/d/", then "M/d", and "yyyy-MM-dd" becomes "-MM-dd", then
        /// "MM-dd". At most one separator is trimmed, and only from one end.
        /// </summary>
        static string GetMonthDayShortString(DateTime dt)
        {
            var fmt = CultureInfo.DefaultThreadCurrentCulture.DateTimeFormat.ShortDatePattern;

            var spanishCulture = Equals(CultureInfo.DefaultThreadCurrentCulture, Settings.LanguageCulture[Settings.Language.Spanish]);
            if (spanishCulture) // some time ago "Actualizado: 08/mar/2016" was not parsed properly on Android so we chose to use another fixed format
                fmt = "MM/dd";

            fmt = fmt.Replace("y", string.Empty); // we're after only day and month here

            // An empty pattern is left alone, since it has no first or last character to check.
            if (!string.Empty.Equals(fmt))
            {
                var fc = fmt.First();
                var lc = fmt.Last();

                // A trailing separator is removed first. The leading one is checked only when the
                // pattern already ends in a day or month letter.
                if ((lc != 'd') && (lc != 'M'))
                    fmt = fmt.Remove(fmt.Length - 1);
                else
                if ((fc != 'd') && (fc != 'M'))
                    fmt = fmt.Remove( 0, 1);
            }

            var res = dt.ToString(fmt, CultureInfo.DefaultThreadCurrentCulture);

            return res;
        }

        /// <summary>
        /// A tap on a month's header (its Tag is the month's holder) opens or closes the month's
        /// payments, turning the chevron with it.
        /// </summary>
        void View.IOnClickListener.OnClick(View v)
        {
            // Expansion state and views are touched only on the UI thread.
            CaltaviaApp.CheckUIThread();
            if (v?.Tag is not RewardsMonthViewHolder vhM)
                return;

            // The set is updated along with the holder, so the state outlives recycling. The
            // chevron turns over 300 ms here, while binding applies it at once.
            vhM.IsExpanded = !vhM.IsExpanded;
            if (vhM.IsExpanded)
                expandedItems.Add(vhM.BoundItem);
            else
                expandedItems.Remove(vhM.BoundItem);
            vhM.Chevron.Animate().SetDuration(300).ScaleY(vhM.IsExpanded ? -1f : 1f);
            vhM.ExpandableArea.Visibility = vhM.IsExpanded ? ViewStates.Visible : ViewStates.Gone;
        }

        /// <summary>
        /// Update the underlying data of this adapter and to redraw the associated
        /// <see cref="RecyclerView"/>.
        /// </summary>
        public void UpdateRewards(IEnumerable<ReadOnlyProfileBonus> rewards)
        {
            CaltaviaApp.CheckUIThread();

            // A null argument leaves the list empty, which makes ItemCount 0. Each group built
            // here has at least one item, which the First().First() calls elsewhere rely on.
            rewardList.Clear();
            if (rewards is not null)
                rewardList.AddRange(rewards
                    .GroupBy(reward => reward.ParsedPeriodStart.Year)
                    .OrderByDescending(g => g.Key)
                    .Select(g => g.OrderByDescending(reward => reward.ParsedPeriodStart).ToList()));
            
            // A full refresh, because every position may move when the groups change.
            NotifyDataSetChanged();
        }

        readonly List<List<ReadOnlyProfileBonus>> rewardList = new (); // list of non-empty lists, sorted by year and period start desc

        /// <summary>
        /// Items whose months are open. The set is filled and emptied only by OnClick and read when
        /// binding.
        /// </summary>
        readonly HashSet<ReadOnlyProfileBonus> expandedItems = new ();
    }
}

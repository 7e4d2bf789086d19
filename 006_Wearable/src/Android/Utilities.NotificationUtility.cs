/*
 * Builds the relative received-when text for a notification and works out when that text next
 * changes. It also strips wearable extras from an Intent. Both time methods use
 * DateTimeProvider.Now and the same buckets: minutes, hours and days, then a fixed month-and-day
 * date once DaysElapsedCountThreshold days have passed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Wearable.Common;
using Utils.Common;

namespace Wearable.Android
{
    public static partial class Utilities
    {
        public static string GetNotificationReceivedWhenText(Context context, LocalizedNotification notification)
        {
            TimeSpan elapsedTime = DateTimeProvider.Now.Subtract(notification.Notification.ReceivedAt);
            if (elapsedTime.TotalDays >= DaysElapsedCountThreshold)
                return notification.Notification.ReceivedAt.ToString("MMM d", System.Globalization.CultureInfo.DefaultThreadCurrentCulture);

            // Counts are truncated, not rounded. For example, 2.9 days elapsed gives 2 for the
            // days plural.
            if (elapsedTime >= TimeSpan.FromDays(1D))
                return context.Resources.GetQuantityString(Resource.Plurals.received_when_days, (int)elapsedTime.TotalDays, (int)elapsedTime.TotalDays);
            if (elapsedTime >= TimeSpan.FromHours(1D))
                return context.Resources.GetQuantityString(Resource.Plurals.received_when_hours, (int)elapsedTime.TotalHours, (int)elapsedTime.TotalHours);
            if (elapsedTime >= TimeSpan.FromMinutes(1D))
                return context.Resources.GetQuantityString(Resource.Plurals.received_when_minutes, (int)elapsedTime.TotalMinutes, (int)elapsedTime.TotalMinutes);

            // Anything under one minute, including a negative span from a future ReceivedAt, gives
            // the "now" text.
            return context.GetString(Resource.String.received_now);
        }

        public static TimeSpan GetClosestReceivedWhenTextUpdateInterval(IEnumerable<DateTime> receivedAt)
        {
            DateTime now = DateTimeProvider.Now;
            // Null or empty input gives TimeSpan.MaxValue, as does any time at or past the
            // threshold, since the date text no longer changes.
            TimeSpan closestTextUpdateInterval = receivedAt != null && receivedAt.Any()
                ? receivedAt.Min(a =>
                {
                    TimeSpan elapsedTime = now.Subtract(a);
                    // Each branch returns the time left until the displayed count changes. At
                    // 1h20m elapsed, FromHours(2) minus 1h20m gives 40m. At 2d3h, 3d minus 2d3h
                    // gives 21h. At -30s, 1m minus -30s gives 1m30s, the moment one minute is
                    // reached.
                    return elapsedTime >= TimeSpan.FromDays(DaysElapsedCountThreshold) ? TimeSpan.MaxValue
                        : elapsedTime >= TimeSpan.FromDays(1D) ? TimeSpan.FromDays(elapsedTime.Days + 1).Subtract(elapsedTime)
                            : elapsedTime >= TimeSpan.FromHours(1D) ? TimeSpan.FromHours(elapsedTime.Hours + 1).Subtract(elapsedTime)
                                : elapsedTime >= TimeSpan.Zero ? TimeSpan.FromMinutes(elapsedTime.Minutes + 1).Subtract(elapsedTime)
                                    : TimeSpan.FromMinutes(1D).Subtract(elapsedTime);
                })
                : TimeSpan.MaxValue;
            return closestTextUpdateInterval;
        }

        public static Intent RemoveWearableExtras(this Intent intent)
        {
            // IsLiteral and not IsInitOnly picks only the public const fields of Extras, leaving
            // out static readonly ones. Null or empty values are skipped.
            string[] extraKeys = typeof(Extras).GetFields(BindingFlags.Static | BindingFlags.Public).Where(fi => fi.IsLiteral && !fi.IsInitOnly)
                .Select(fi => fi.GetRawConstantValue() as string).Where(extra => !string.IsNullOrEmpty(extra)).ToArray();
            foreach (string extraKey in extraKeys)
                intent.RemoveExtra(extraKey);

            // Returns the same Intent so that calls can be chained.
            return intent;
        }
    }
}

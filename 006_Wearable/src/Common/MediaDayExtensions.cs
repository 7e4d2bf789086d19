using System;
using System.Globalization;
using static System.DateTimeKind;
using static System.TimeSpan;
using static Utils.Common.DateTimeProvider;

    namespace Wearable.Common
{
    public static class MediaDayExtensions
    {
        /// <summary>
        /// Media day is offset 4 hours before the household's time.
        /// </summary>
        private static readonly TimeSpan MediaDayOffset = FromHours(-4);

        private static readonly string MediaDayFormat = "yyyyMMdd";

        /// <summary>
        /// Returns the media day for the current UTC date and time.
        /// </summary>
        /// <param name="householdUtcOffset">Household's UTC offset.</param>
        public static DateTime CurrentMediaDay(TimeSpan householdUtcOffset)
        {
            // The household offset is added to UTC and then moved back 4 hours before the date is
            // truncated. With UTC 07:00 and an offset of -5 hours, household time is 02:00, and
            // minus 4 hours gives 22:00, so the media day is the previous calendar day.
            return DateTime.SpecifyKind((UtcNow + householdUtcOffset + MediaDayOffset).Date, Unspecified);
        }

        /// <summary>
        /// Parses a <see cref="string" /> into a media day.
        /// </summary>
        /// <param name="mediaDayString">Input media day string.</param>
        public static DateTime ParseMediaDay(this string mediaDayString)
        {

            // mediaDayString must not be null because Trim is called on it. Only the exact
            // invariant yyyyMMdd form is accepted.
            if (DateTime.TryParseExact(mediaDayString.Trim(), MediaDayFormat, CultureInfo.InvariantCulture,
                DateTimeStyles.None, out DateTime mediaDay))
            {
                return mediaDay;
            }

            // DateTime.MinValue signals an unparseable string, so callers must check for it rather
            // than expect an exception.
            return DateTime.MinValue;
        }

        /// <summary>
        /// Converts a <see cref="DateTime" /> to its corresponding media day.
        /// </summary>
        /// <remarks>
        /// The media day has no time component, and represents a whole day. We will truncate the time component
        /// of the original <see cref="DateTime" />.
        /// </remarks>
        /// <param name="thisDateTime">The original <see cref="DateTime" /> from which to derive a media day.</param>
        /// <param name="householdUtcOffset">Household's UTC offset.</param>
        public static DateTime ToMediaDay(this DateTime thisDateTime, TimeSpan householdUtcOffset)
        {

            // Local values are first taken to UTC with the device's zone, then shifted by the
            // household offset. Unspecified values are assumed to already be media days and are
            // only truncated, with no offset applied.
            return thisDateTime.Kind switch
            {
                // The provided DateTime is local, convert it to UTC and add the media day offset.
                Local => DateTime.SpecifyKind((thisDateTime.ToUniversalTime() + householdUtcOffset + MediaDayOffset).Date, Unspecified),
                // The provided DateTime is UTC, add the media day offset.
                Utc => DateTime.SpecifyKind((thisDateTime + householdUtcOffset + MediaDayOffset).Date, Unspecified),
                // Unspecified
                _ => thisDateTime.Date,
            };
        }

        /// <summary>
        /// Converts a <see cref="DateTime" /> to its corresponding media day string, without calculating any offset.
        /// </summary>
        public static string ToMediaDayString(this DateTime thisDateTime)
        {
            // No offset is applied here, so the date portion of the value is formatted as it
            // stands.
            return thisDateTime.ToString(MediaDayFormat, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Converts a <see cref="DateTime" /> to its corresponding media day string, calculating an offset
        /// for the corresponding media day.
        /// </summary>
        public static string ToMediaDayString(this DateTime thisDateTime, TimeSpan householdUtcOffset)
        {
            return thisDateTime.ToMediaDay(householdUtcOffset).ToString(MediaDayFormat, CultureInfo.InvariantCulture);
        }
    }
}

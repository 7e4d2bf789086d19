/*
 * Static constants shared across the app: age thresholds, timeouts for locating the meter, request
 * codes for on-boarding system screens, a password length limit, and a pattern for checking
 * panelist IDs.
 */
using System;
using System.Text.RegularExpressions;
using Utils;


namespace Wearable.Common
{
    #region Constants
    public static class Miscellaneous
    {
        #region Content settings
        public const int ProgramMaturityAge = 13;
        public const int ProgramAdultAge = 18;
        #endregion
        #region Meter represent away from home explanations
        #region Leave meter at home explanation
        /// <summary>
        /// Derived from Utils.WeekDaysCount rather than a literal, so the threshold is twice that
        /// many days.
        /// </summary>
        public static readonly TimeSpan LeaveMeterAtHomeThreshold = TimeSpan.FromDays(Utils.WeekDaysCount * 2);
        #endregion
        #region Meter cannot be found
        public static readonly TimeSpan FindMeterConnectionTimeout = TimeSpan.FromMinutes(1.0d);
        public static readonly TimeSpan FindMeterConnectedSearchTimeout = TimeSpan.FromMinutes(5.0d);
        #endregion
        #endregion
        #region Intent request codes
        /// <summary>
        /// Request codes of the on-boarding steps that open a system screen for a result.
        /// </summary>
        public const int IntentRequestCodeLocationPermission = 5020,
                         IntentRequestCodeLocationService = 5021,
                         IntentRequestCodeDisableBatteryOptimization = 5022,
                         IntentRequestCodeDisablePowerSaver = 5023;
        #endregion
        #region Panelist ID service parameter
        public const int SetPasswordMaxLength = 50;
        #endregion
        #region Panelist ID services
        public const string PidRegexGroupEnvPrefix = "env",
                            PidRegexGroupHouseholdId = "hhid";
        /// <summary>
        /// An optional uppercase prefix ending in a hyphen is captured as env together with the
        /// hyphen, word characters up to the next hyphen as hhid, then a hyphen and a number
        /// without a leading zero. "AB-1234-2" gives env "AB-" and hhid "1234"; "1234-2" matches
        /// with no env; "1234-0" fails.
        /// </summary>
        public static readonly Regex PanelistIdFormatRegex = new Regex($"^(?<{PidRegexGroupEnvPrefix}>[A-Z]+-)?(?<{PidRegexGroupHouseholdId}>\\w+)-[1-9]\\d*$");
        #endregion
    }
    #endregion
}

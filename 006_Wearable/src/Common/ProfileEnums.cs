using Utils.Common;

namespace Wearable.Common
{
    /// <summary>
    ///     Panelist gender, from the profile's "gender" field
    /// </summary>
    public enum ProfileGender
    {
        Unknown,

        [String("M")] Male,

        [String("F")] Female
    }

    /// <summary>
    ///     Panelist status, parsed from the integer string of the profile's "panelistStatus"
    ///     field
    /// </summary>
    public enum ProfileStatus
    {
        Unknown = 0,

        Valid = 1
    }

    /// <summary>
    ///     How a reward was paid, from the payment's "paymentType" field (matched without regard
    ///     to case)
    /// </summary>
    public enum PaymentType
    {
        Unknown,

        [String("check")] Check,

        [String("direct")] Direct
    }

    /// <summary>
    ///     Meter charge of one media day against the day's threshold
    /// </summary>
    public enum ChargeStatus
    {
        /// <summary>
        ///     No charge record for the day
        /// </summary>
        NoData,

        /// <summary>
        ///     Not charged at all
        /// </summary>
        Bad,

        /// <summary>
        ///     Charged, but less than the threshold
        /// </summary>
        Moderate,

        /// <summary>
        ///     Charged at least the threshold
        /// </summary>
        Good
    }
}

using System;

namespace Caltavia.Common
{

    /// <summary>Holder for miscellaneous constants in framework</summary>
    public static class MiscConst
    {
        /// <summary>Gets the epoch time expressed as a DateTime instance</summary>
        /// <value><c>EpochTime</c> contains a DateTime instance referring to 12:00 AM, 1st
        /// of January 1970, UTC.</value>
        public static readonly DateTime EpochTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
    }
}

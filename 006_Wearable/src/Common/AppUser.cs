using System;
using SQLite3.Common;

namespace Wearable.Common
{
    /// <summary>
    ///     A user who signed in on this device; the cached data of a user goes with its row
    /// </summary>
    public sealed class AppUser
    {
        /// <summary>
        ///     User name the user signed in with
        /// </summary>
        [PrimaryKey]
        public string PanelistId { get; set; }

        [Default(false)]
        public bool IsAdmin { get; set; }

        [NotNull]
        public DateTime LastSignedInAt { get; set; }
    }
}

using System;
using SQLite3.Common;

namespace Wearable.Common
{
    /// <summary>
    ///     Time of the last attempt to reach the server; the table holds one row
    /// </summary>
    public sealed class ConnectionAttempt
    {
        [PrimaryKey]
        public int Id { get; set; }

        public DateTime AttemptedAt { get; set; }
    }
}

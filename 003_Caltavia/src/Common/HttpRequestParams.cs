/*
 * Holds per-request HTTP settings fixed at initialization; KeepAlive defaults to true.
 */
using System;

namespace Caltavia.Common {
    public sealed class HttpRequestParams {
        public TimeSpan Timeout { get; init; }
        public bool KeepAlive { get; init; } = true;
    }
}

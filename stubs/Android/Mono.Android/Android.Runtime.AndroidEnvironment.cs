// Stand-in of Mono.Android's Android.Runtime.AndroidEnvironment: an exception that escapes an
// action on the main thread goes to UnhandledExceptionRaiser first, and crashes the process only
// if no handler marks it handled.
using System;

namespace Android.Runtime
{
    public static class AndroidEnvironment
    {
        public static event EventHandler<RaiseThrowableEventArgs> UnhandledExceptionRaiser;

        internal static bool RaiseUnhandled(Exception e)
        {
            var args = new RaiseThrowableEventArgs(e);
            UnhandledExceptionRaiser?.Invoke(null, args);
            return args.Handled;
        }
    }

    public class RaiseThrowableEventArgs : EventArgs
    {
        public RaiseThrowableEventArgs(Exception e)
        {
            Exception = e;
        }

        public Exception Exception { get; }
        public bool Handled { get; set; }
    }
}

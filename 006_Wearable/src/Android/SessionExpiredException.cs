/*
 * An exception type, based on Java's exception class, that signals an expired session.
 */
using Java.Lang;
using JavaException = Java.Lang.Exception;

namespace Wearable.Android;

public sealed class SessionExpiredException : JavaException
{
    public SessionExpiredException() : base() { }
    public SessionExpiredException(string? message) : base(message) { }
}

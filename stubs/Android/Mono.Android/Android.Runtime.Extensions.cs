// Stand-in of Mono.Android's Android.Runtime.Extensions: a Java object seen as another of its Java types; with no Java VM, that is the managed object itself when it is of that type.
using System;

namespace Android.Runtime
{
    public static class Extensions
    {
        /// <summary>The object as TResult; null for null; a cast it is not of fails.</summary>
        public static TResult JavaCast<TResult>(this IJavaObject instance) where TResult : class, IJavaObject =>
            instance == null ? null : instance as TResult ?? throw new InvalidCastException($"Unable to convert instance of type '{instance.GetType().FullName}' to type '{typeof(TResult).FullName}'.");
    }
}

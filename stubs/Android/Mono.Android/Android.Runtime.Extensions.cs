// Stand-in of Mono.Android's Android.Runtime.Extensions: JavaCast, the cast of a bound object to another bound type it is an instance of.
using System;

namespace Android.Runtime
{
    public static class Extensions
    {
        /// <summary>The same object as TResult; null stays null, and an object that is not a TResult throws.</summary>
        public static TResult JavaCast<TResult>(this IJavaObject instance) where TResult : class, IJavaObject
        {
            if (instance == null)
                return null;
            return instance as TResult ?? throw new InvalidCastException(
                $"Unable to convert instance of type '{instance.GetType().FullName}' to type '{typeof(TResult).FullName}'.");
        }
    }
}

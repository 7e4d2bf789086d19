// Stand-in of Mono.Android's Java.Lang binding: the base of every bound Java object, Java
// exceptions, enums, boxed values and reflection. There is no Java VM here, so an object is a
// plain managed object: its handle is a number of its own until it is disposed (as a live peer's
// is), its member table reaches no Java class, GetObject finds no peer for a handle (null), and
// reflection finds no Java class or method (null).
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    public class Object : IJavaObject, IJavaPeerable, IDisposable
    {
        private static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Object", typeof(Object));

        private static long lastHandle;

        public Object()
        {
            Handle = new IntPtr(System.Threading.Interlocked.Increment(ref lastHandle));
        }

        public Object(IntPtr handle, JniHandleOwnership transfer) : this()
        {
            if (handle != IntPtr.Zero)
                Handle = handle;
        }

        public IntPtr Handle { get; private set; }

        public virtual JniPeerMembers JniPeerMembers => _members;

        protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected virtual Type ThresholdType => typeof(Object);

        /// <summary>The Java class of the object; null, as no Java object stands behind it.</summary>
        public Class Class => null;

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            Handle = value;
        }

        /// <summary>The managed peer of a Java reference; with no VM there is none for any handle.</summary>
        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => null;

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => null;

        /// <summary>Boxes a .NET value as the Java object Mono.Android converts it to.</summary>
        public static implicit operator Object(string value) => value == null ? null : new String(value);

        public static implicit operator Object(int value) => new Integer(value);

        /// <summary>Unwraps a Java byte[]; only a Java array converts, so any object here gives null.</summary>
        public static explicit operator byte[](Object value) => null;

        public void Dispose()
        {
            Dispose(true);
            Handle = IntPtr.Zero;
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }

    public class Throwable : global::System.Exception, IJavaObject, IJavaPeerable
    {
        private static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Throwable", typeof(Throwable));

        public Throwable()
        {
        }

        public Throwable(string detailMessage) : base(detailMessage)
        {
        }

        protected Throwable(IntPtr javaReference, JniHandleOwnership transfer)
        {
            Handle = javaReference;
        }

        public IntPtr Handle { get; private set; }

        public virtual JniPeerMembers JniPeerMembers => _members;

        protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected virtual Type ThresholdType => typeof(Throwable);

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            Handle = value;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }

    public class Exception : Throwable
    {
        public Exception()
        {
        }

        public Exception(string detailMessage) : base(detailMessage)
        {
        }

        protected Exception(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    public class RuntimeException : Exception
    {
        public RuntimeException(string detailMessage) : base(detailMessage)
        {
        }
    }

    public class ClassNotFoundException : Exception
    {
        public ClassNotFoundException(string detailMessage) : base(detailMessage)
        {
        }
    }

    public class IllegalArgumentException : RuntimeException
    {
        public IllegalArgumentException(string detailMessage) : base(detailMessage)
        {
        }
    }

    /// <summary>The process runtime: Exec runs a program of this machine.</summary>
    public sealed class Runtime : Object
    {
        private static readonly Runtime runtime = new Runtime();

        public static Runtime GetRuntime() => runtime;

        public Process Exec(string[] cmdarray)
        {
            var info = new global::System.Diagnostics.ProcessStartInfo(cmdarray[0]) { RedirectStandardOutput = true };
            foreach (var arg in cmdarray[1..])
                info.ArgumentList.Add(arg);
            try
            {
                return new Process(global::System.Diagnostics.Process.Start(info));
            }
            catch (global::System.ComponentModel.Win32Exception e)
            {
                throw new Java.IO.IOException($"Cannot run program \"{cmdarray[0]}\": {e.Message}");
            }
        }
    }

    public sealed class Process : Object
    {
        private readonly global::System.Diagnostics.Process process;

        internal Process(global::System.Diagnostics.Process process) => this.process = process;

        public global::System.IO.Stream InputStream => process.StandardOutput.BaseStream;

        public void Destroy()
        {
            if (!process.HasExited)
                process.Kill();
            process.Dispose();
        }
    }

    public class UnsupportedClassVersionError : Throwable
    {
        public UnsupportedClassVersionError()
        {
        }
    }

    public abstract class Enum : Object
    {
        protected Enum(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    public interface IRunnable : IJavaObject, IJavaPeerable
    {
        void Run();
    }

    public sealed class Class : Object
    {
        private Class()
        {
        }

        /// <summary>The Java class of a managed type; its class loader is the one of this process.</summary>
        public static Class FromType(Type type) => new Class();

        /// <summary>There is no Java class to find by name here.</summary>
        public static Class ForName(string className) => throw new ClassNotFoundException(className);

        public ClassLoader ClassLoader { get; } = new ClassLoader();

        public Reflect.Method GetMethod(string name, params Class[] parameterTypes) => null;
    }

    public class ClassLoader : Object
    {
    }

    /// <summary>java.lang.CharSequence: readable text, plain or with spans.</summary>
    public interface ICharSequence : Android.Runtime.IJavaObject
    {
        int Length();
    }

    /// <summary>A java.lang.String: the text it was made with.</summary>
    public sealed class String : Object
    {
        private readonly string value;

        public String(string original)
        {
            value = original;
        }

        public override string ToString() => value;
    }

    public sealed class Boolean : Object
    {
        private readonly bool value;

        public Boolean(bool value)
        {
            this.value = value;
        }

        public bool BooleanValue() => value;

        public override string ToString() => value ? "true" : "false";
    }

    /// <summary>A boxed java.lang.Integer.</summary>
    public sealed class Integer : Object
    {
        private readonly int value;

        public Integer(int value)
        {
            this.value = value;
        }

        public int IntValue() => value;

        public override string ToString() => value.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
    }

    public sealed class Long : Object
    {
        private readonly long value;

        public Long(long value)
        {
            this.value = value;
        }

        public long LongValue() => value;

        public override string ToString() => value.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
    }
}

namespace Java.Lang.Annotation
{
    public interface IAnnotation : IJavaObject, IJavaPeerable
    {
        Class AnnotationType();

        bool Equals(Java.Lang.Object obj);

        int GetHashCode();

        string ToString();
    }
}

namespace Java.Lang.Reflect
{
    public sealed class Method : Java.Lang.Object
    {
        private Method()
        {
        }

        public Java.Lang.Object Invoke(Java.Lang.Object receiver, params Java.Lang.Object[] args) => null;
    }
}

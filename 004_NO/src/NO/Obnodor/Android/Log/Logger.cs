/*
 * Exposes the static methods of a Java logging class to C# through JNI. Each wrapper converts its
 * managed arguments into JNI handles and packs them into a stack-allocated argument block, in the
 * order of the Java signature. It then calls the Java method through the shared _members table,
 * using the method's name-and-signature string, and releases the local references it created in a
 * finally block. Sessions come from NewSession or OpenSession and are passed back as the first
 * argument of every logging call. LogEntry returns ContentValues objects, which the Log overloads
 * taking arrays or lists accept. The Mark constants are int values for SetSessionMark to forward
 * to Java.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Android.Content;
using Android.Runtime;
using Java.Interop;

namespace NO.Obnodor.Android.Log
{
    /// <summary>
    /// DoNotGenerateAcw tells the build that the Java class already exists, so no Java wrapper
    /// class is produced for this type. The class name string must match the Java class exactly,
    /// because _members repeats it to look the class up at run time.
    /// </summary>
    [Register("no/obnodor/android/log/Logger", DoNotGenerateAcw = true)]
    public class Logger : Java.Lang.Object
    {
        /// <summary>
        /// The Mark constants are plain ints for the mark argument of SetSessionMark. As C#
        /// constants they are copied into calling code when it is compiled, so changing a value
        /// here does not affect callers that were already built. Each Register name ties the
        /// constant to the Java field of the same name.
        /// </summary>
        [Register("MARK_CLEAR")]
        public const int MarkClear = 0;

        [Register("MARK_FLAG_BLUE")]
        public const int MarkFlagBlue = 5;

        [Register("MARK_FLAG_RED")]
        public const int MarkFlagRed = 6;

        [Register("MARK_FLAG_YELLOW")]
        public const int MarkFlagYellow = 4;

        [Register("MARK_STAR_BLUE")]
        public const int MarkStarBlue = 2;

        [Register("MARK_STAR_RED")]
        public const int MarkStarRed = 3;

        [Register("MARK_STAR_YELLOW")]
        public const int MarkStarYellow = 1;

        /// <summary>
        /// This one shared table resolves the Java class and caches method IDs for every static
        /// call below. Its class name must match the Register attribute on the type, or every
        /// lookup fails.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("no/obnodor/android/log/Logger", typeof(Logger));

        /// <summary>
        /// Returns the raw JNI handle of the Java class for internal callers. It is read from the
        /// same _members table, so it and ThresholdClass always refer to one class object.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Returning the same static table makes instance-level lookups in the base
        /// Java.Lang.Object run against this Java class, rather than a table of their own.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Gives the base class the Java class handle at which this binding stops, which it uses
        /// when deciding how to dispatch calls on this peer.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// This is the managed type counterpart of ThresholdClass. It comes from the same table, so
        /// the two stay paired.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// The runtime uses this constructor to wrap a Java instance that already exists. The
        /// transfer value decides whether the wrapper takes over the given reference or leaves it
        /// to the caller.
        /// </summary>
        protected Logger(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// Starts with no handle, then builds a new Java object for it. The base call passes
        /// IntPtr.Zero with DoNotTransfer, so nothing is owned yet when the body runs.
        /// </summary>
        [Register(".ctor", "()V", "")]
        public unsafe Logger() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle at this point means the peer was already bound to a Java object
            // before the body ran. Creating a second Java instance would then orphan the first, so
            // the constructor returns early.
            if (Handle != IntPtr.Zero)
                return;

            // Passing GetType() rather than typeof(Logger) lets a managed subclass have its own
            // Java type instantiated, instead of the base Java class.
            JniObjectReference instance = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            // TransferLocalRef hands the local reference from StartCreateInstance to this peer.
            // The peer then owns it, and no separate DeleteLocalRef is needed.
            SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
            // Runs the Java no-argument constructor only after SetHandle, so the Java side can
            // already find this managed peer while its constructor runs.
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        /// <summary>
        /// Calls the Java static method a with a session, an int resource id and a variable list of
        /// objects. The resource-id overloads of D, E, I, V and W below follow the same steps,
        /// differing only in the bound method name.
        /// </summary>
        [Register("a", "(Lno/obnodor/android/log/ILogSession;I[Ljava/lang/Object;)V", "")]
        public static unsafe void A(ILogSession session, int messageResId, params Java.Lang.Object[] @params)
        {
            // Copies the managed params into a new Java Object[] local reference. For example,
            // A(s, id, x, y) produces a Java array of length 2 holding x and y.
            IntPtr nativeParams = JNIEnv.NewArray<Java.Lang.Object>(@params);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                // The interface is cast to Java.Lang.Object to reach its JNI handle. An
                // ILogSession implemented by a class not derived from Java.Lang.Object throws
                // InvalidCastException here. A null session is sent to Java as a null reference.
                args[0] = new JniArgumentValue(session == null ? IntPtr.Zero : ((Java.Lang.Object)session).Handle);
                args[1] = new JniArgumentValue(messageResId);
                // The argument slots must follow the signature order: session, then int, then
                // Object[]. Swapping them would still compile, but Java would receive mismatched
                // values.
                args[2] = new JniArgumentValue(nativeParams);
                // This string is resolved at run time and must match the Register name and
                // signature exactly. For example, "a" plus
                // "(Lno/obnodor/android/log/ILogSession;I[Ljava/lang/Object;)V". A typo still
                // compiles but fails on the first call.
                _members.StaticMethods.InvokeVoidMethod("a.(Lno/obnodor/android/log/ILogSession;I[Ljava/lang/Object;)V", args);
            }
            finally
            {
                if (@params != null)
                {
                    // Copies the Java array's elements back into the managed params array, so any
                    // element Java replaced is reflected in the caller's array. The local
                    // reference is then freed to keep the JNI local reference table from filling
                    // up over repeated calls.
                    JNIEnv.CopyArray<Java.Lang.Object>(nativeParams, @params);
                    JNIEnv.DeleteLocalRef(nativeParams);
                }
                // KeepAlive holds the managed wrappers until the Java call has returned, so a
                // finalizer cannot release the session's handle or the params while Java is still
                // using them.
                GC.KeepAlive(session);
                GC.KeepAlive(@params);
            }
        }

        /// <summary>
        /// Calls the Java static method a with a session and a ready-made string. The string
        /// overloads of D, E, I, V and W below follow the same steps under their own names.
        /// </summary>
        [Register("a", "(Lno/obnodor/android/log/ILogSession;Ljava/lang/String;)V", "")]
        public static unsafe void A(ILogSession session, string message)
        {
            // Creates a Java string local reference for the duration of the call. It is deleted in
            // the finally block whether or not the Java call throws.
            IntPtr nativeMessage = JNIEnv.NewString(message);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(session == null ? IntPtr.Zero : ((Java.Lang.Object)session).Handle);
                args[1] = new JniArgumentValue(nativeMessage);
                _members.StaticMethods.InvokeVoidMethod("a.(Lno/obnodor/android/log/ILogSession;Ljava/lang/String;)V", args);
            }
            finally
            {
                // Unlike the array overloads, nothing is copied back, because Java strings are
                // immutable. Only the local reference is released.
                JNIEnv.DeleteLocalRef(nativeMessage);
                GC.KeepAlive(session);
            }
        }

        /// <summary>
        /// Same marshalling as the resource-id overload of A, bound to the Java method d.
        /// </summary>
        [Register("d", "(Lno/obnodor/android/log/ILogSession;I[Ljava/lang/Object;)V", "")]
        public static unsafe void D(ILogSession session, int messageResId, params Java.Lang.Object[] @params)
        {
            IntPtr nativeParams = JNIEnv.NewArray<Java.Lang.Object>(@params);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                args[0] = new JniArgumentValue(session == null ? IntPtr.Zero : ((Java.Lang.Object)session).Handle);
                args[1] = new JniArgumentValue(messageResId);
                args[2] = new JniArgumentValue(nativeParams);
                _members.StaticMethods.InvokeVoidMethod("d.(Lno/obnodor/android/log/ILogSession;I[Ljava/lang/Object;)V", args);
            }
            finally
            {
                if (@params != null)
                {
                    JNIEnv.CopyArray<Java.Lang.Object>(nativeParams, @params);
                    JNIEnv.DeleteLocalRef(nativeParams);
                }
                GC.KeepAlive(session);
                GC.KeepAlive(@params);
            }
        }

        /// <summary>
        /// Same marshalling as the string overload of A, bound to the Java method d.
        /// </summary>
        [Register("d", "(Lno/obnodor/android/log/ILogSession;Ljava/lang/String;)V", "")]
        public static unsafe void D(ILogSession session, string message)
        {
            IntPtr nativeMessage = JNIEnv.NewString(message);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(session == null ? IntPtr.Zero : ((Java.Lang.Object)session).Handle);
                args[1] = new JniArgumentValue(nativeMessage);
                _members.StaticMethods.InvokeVoidMethod("d.(Lno/obnodor/android/log/ILogSession;Ljava/lang/String;)V", args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeMessage);
                GC.KeepAlive(session);
            }
        }

        /// <summary>
        /// Same marshalling as the resource-id overload of A, bound to the Java method e.
        /// </summary>
        [Register("e", "(Lno/obnodor/android/log/ILogSession;I[Ljava/lang/Object;)V", "")]
        public static unsafe void E(ILogSession session, int messageResId, params Java.Lang.Object[] @params)
        {
            IntPtr nativeParams = JNIEnv.NewArray<Java.Lang.Object>(@params);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                args[0] = new JniArgumentValue(session == null ? IntPtr.Zero : ((Java.Lang.Object)session).Handle);
                args[1] = new JniArgumentValue(messageResId);
                args[2] = new JniArgumentValue(nativeParams);
                _members.StaticMethods.InvokeVoidMethod("e.(Lno/obnodor/android/log/ILogSession;I[Ljava/lang/Object;)V", args);
            }
            finally
            {
                if (@params != null)
                {
                    JNIEnv.CopyArray<Java.Lang.Object>(nativeParams, @params);
                    JNIEnv.DeleteLocalRef(nativeParams);
                }
                GC.KeepAlive(session);
                GC.KeepAlive(@params);
            }
        }

        /// <summary>
        /// Same marshalling as the string overload of A, bound to the Java method e.
        /// </summary>
        [Register("e", "(Lno/obnodor/android/log/ILogSession;Ljava/lang/String;)V", "")]
        public static unsafe void E(ILogSession session, string message)
        {
            IntPtr nativeMessage = JNIEnv.NewString(message);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(session == null ? IntPtr.Zero : ((Java.Lang.Object)session).Handle);
                args[1] = new JniArgumentValue(nativeMessage);
                _members.StaticMethods.InvokeVoidMethod("e.(Lno/obnodor/android/log/ILogSession;Ljava/lang/String;)V", args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeMessage);
                GC.KeepAlive(session);
            }
        }

        /// <summary>
        /// Same marshalling as the resource-id overload of A, bound to the Java method i.
        /// </summary>
        [Register("i", "(Lno/obnodor/android/log/ILogSession;I[Ljava/lang/Object;)V", "")]
        public static unsafe void I(ILogSession session, int messageResId, params Java.Lang.Object[] @params)
        {
            IntPtr nativeParams = JNIEnv.NewArray<Java.Lang.Object>(@params);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                args[0] = new JniArgumentValue(session == null ? IntPtr.Zero : ((Java.Lang.Object)session).Handle);
                args[1] = new JniArgumentValue(messageResId);
                args[2] = new JniArgumentValue(nativeParams);
                _members.StaticMethods.InvokeVoidMethod("i.(Lno/obnodor/android/log/ILogSession;I[Ljava/lang/Object;)V", args);
            }
            finally
            {
                if (@params != null)
                {
                    JNIEnv.CopyArray<Java.Lang.Object>(nativeParams, @params);
                    JNIEnv.DeleteLocalRef(nativeParams);
                }
                GC.KeepAlive(session);
                GC.KeepAlive(@params);
            }
        }

        /// <summary>
        /// Same marshalling as the string overload of A, bound to the Java method i.
        /// </summary>
        [Register("i", "(Lno/obnodor/android/log/ILogSession;Ljava/lang/String;)V", "")]
        public static unsafe void I(ILogSession session, string message)
        {
            IntPtr nativeMessage = JNIEnv.NewString(message);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(session == null ? IntPtr.Zero : ((Java.Lang.Object)session).Handle);
                args[1] = new JniArgumentValue(nativeMessage);
                _members.StaticMethods.InvokeVoidMethod("i.(Lno/obnodor/android/log/ILogSession;Ljava/lang/String;)V", args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeMessage);
                GC.KeepAlive(session);
            }
        }

        /// <summary>
        ///   Logs an array of
        ///   <a href="http://developer.android.com/reference/android/content/ContentValues.html">android.content.ContentValues</a>
        ///   entries to the session.
        /// </summary>
        [Register("log", "(Lno/obnodor/android/log/ILogSession;[Landroid/content/ContentValues;)V", "")]
        public static unsafe void Log(ILogSession session, ContentValues[] values)
        {
            // Builds a Java ContentValues[] from the managed array. Each element is passed as the
            // handle of its existing wrapper, and the two sides share one Java object per entry.
            IntPtr nativeValues = JNIEnv.NewArray<ContentValues>(values);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(session == null ? IntPtr.Zero : ((Java.Lang.Object)session).Handle);
                args[1] = new JniArgumentValue(nativeValues);
                _members.StaticMethods.InvokeVoidMethod("log.(Lno/obnodor/android/log/ILogSession;[Landroid/content/ContentValues;)V", args);
            }
            finally
            {
                // The copy-back and release run only for a non-null managed array. Afterwards the
                // managed array holds wrappers for whatever objects the Java array contains when
                // the call returns.
                if (values != null)
                {
                    JNIEnv.CopyArray<ContentValues>(nativeValues, values);
                    JNIEnv.DeleteLocalRef(nativeValues);
                }
                GC.KeepAlive(session);
                GC.KeepAlive(values);
            }
        }

        [Register("log", "(Lno/obnodor/android/log/ILogSession;II[Ljava/lang/Object;)V", "")]
        public static unsafe void Log(ILogSession session, int level, int messageResId, params Java.Lang.Object[] @params)
        {
            IntPtr nativeParams = JNIEnv.NewArray<Java.Lang.Object>(@params);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[4];
                args[0] = new JniArgumentValue(session == null ? IntPtr.Zero : ((Java.Lang.Object)session).Handle);
                // Slot 1 holds the level and slot 2 the resource id. Reordering these lines would
                // silently swap the two values on the Java side.
                args[1] = new JniArgumentValue(level);
                args[2] = new JniArgumentValue(messageResId);
                args[3] = new JniArgumentValue(nativeParams);
                _members.StaticMethods.InvokeVoidMethod("log.(Lno/obnodor/android/log/ILogSession;II[Ljava/lang/Object;)V", args);
            }
            finally
            {
                if (@params != null)
                {
                    JNIEnv.CopyArray<Java.Lang.Object>(nativeParams, @params);
                    JNIEnv.DeleteLocalRef(nativeParams);
                }
                GC.KeepAlive(session);
                GC.KeepAlive(@params);
            }
        }

        /// <summary>
        ///   Logs a string message with a specified log level to the session.
        /// </summary>
        [Register("log", "(Lno/obnodor/android/log/ILogSession;ILjava/lang/String;)V", "")]
        public static unsafe void Log(ILogSession session, int level, string message)
        {
            // The message string is converted before the try block, so it is always freed in the
            // finally block once it has been created.
            IntPtr nativeMessage = JNIEnv.NewString(message);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                args[0] = new JniArgumentValue(session == null ? IntPtr.Zero : ((Java.Lang.Object)session).Handle);
                args[1] = new JniArgumentValue(level);
                args[2] = new JniArgumentValue(nativeMessage);
                _members.StaticMethods.InvokeVoidMethod("log.(Lno/obnodor/android/log/ILogSession;ILjava/lang/String;)V", args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeMessage);
                GC.KeepAlive(session);
            }
        }

        /// <summary>
        /// Passes the entries as a java.util.List rather than an array. Unlike the array overload,
        /// there is no copy-back step.
        /// </summary>
        [Register("log", "(Lno/obnodor/android/log/ILogSession;Ljava/util/List;)V", "")]
        public static unsafe void Log(ILogSession session, IList<ContentValues> values)
        {
            // Turns the managed list into a java.util.List local reference that exists only for
            // this call.
            IntPtr nativeValues = JavaList<ContentValues>.ToLocalJniHandle(values);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(session == null ? IntPtr.Zero : ((Java.Lang.Object)session).Handle);
                args[1] = new JniArgumentValue(nativeValues);
                _members.StaticMethods.InvokeVoidMethod("log.(Lno/obnodor/android/log/ILogSession;Ljava/util/List;)V", args);
            }
            finally
            {
                // The list reference is deleted unconditionally. Unlike the array overloads, there
                // is no null check around it.
                JNIEnv.DeleteLocalRef(nativeValues);
                GC.KeepAlive(session);
                GC.KeepAlive(values);
            }
        }

        /// <summary>
        ///   A convenience method to create a log entry that can be later added to other log commands.
        /// </summary>
        /// <param name="session">The session the entry belongs to.</param>
        /// <param name="level">Level of the entry (defines the color).</param>
        /// <param name="messageResId">The message resource id to be logged.</param>
        /// <returns>Log entry.</returns>
        [Register("logEntry", "(Lno/obnodor/android/log/ILogSession;II[Ljava/lang/Object;)Landroid/content/ContentValues;", "")]
        public static unsafe ContentValues LogEntry(ILogSession session, int level, int messageResId, params Java.Lang.Object[] @params)
        {
            // Marshals the params exactly as Log(session, level, messageResId, params) does, but
            // returns the entry Java builds instead of logging it.
            IntPtr nativeParams = JNIEnv.NewArray<Java.Lang.Object>(@params);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[4];
                args[0] = new JniArgumentValue(session == null ? IntPtr.Zero : ((Java.Lang.Object)session).Handle);
                args[1] = new JniArgumentValue(level);
                args[2] = new JniArgumentValue(messageResId);
                args[3] = new JniArgumentValue(nativeParams);
                // InvokeObjectMethod returns the Java result as a local reference, which is
                // wrapped on the next line.
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("logEntry.(Lno/obnodor/android/log/ILogSession;II[Ljava/lang/Object;)Landroid/content/ContentValues;", args);
                // TransferLocalRef gives the returned reference to the ContentValues wrapper,
                // which then owns it, so it is not deleted here. The return value is computed
                // before the finally block runs, so the params copy-back happens after the wrapper
                // exists.
                return Java.Lang.Object.GetObject<ContentValues>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                if (@params != null)
                {
                    JNIEnv.CopyArray<Java.Lang.Object>(nativeParams, @params);
                    JNIEnv.DeleteLocalRef(nativeParams);
                }
                GC.KeepAlive(session);
                GC.KeepAlive(@params);
            }
        }

        /// <summary>
        ///   A convenience method to create a log entry that can be later added to other log commands.
        /// </summary>
        /// <param name="session">The session the entry belongs to.</param>
        /// <param name="level">Level of the entry (defines the color).</param>
        /// <param name="message">The message to be logged.</param>
        /// <returns>Log entry.</returns>
        [Register("logEntry", "(Lno/obnodor/android/log/ILogSession;ILjava/lang/String;)Landroid/content/ContentValues;", "")]
        public static unsafe ContentValues LogEntry(ILogSession session, int level, string message)
        {
            // The string variant of LogEntry: the message is passed directly instead of a resource
            // id and format arguments.
            IntPtr nativeMessage = JNIEnv.NewString(message);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                args[0] = new JniArgumentValue(session == null ? IntPtr.Zero : ((Java.Lang.Object)session).Handle);
                args[1] = new JniArgumentValue(level);
                args[2] = new JniArgumentValue(nativeMessage);
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("logEntry.(Lno/obnodor/android/log/ILogSession;ILjava/lang/String;)Landroid/content/ContentValues;", args);
                // As in the other LogEntry, the wrapper takes ownership of the returned local
                // reference.
                return Java.Lang.Object.GetObject<ContentValues>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeMessage);
                GC.KeepAlive(session);
            }
        }

        /// <summary> Creates a new log session. </summary>
        /// <param name="context" > Current application context. </param>
        /// <param name="key" > Session key. </param>
        /// <param name="name" > Session name. </param>
        /// <returns> The log session object. </returns>
        [Register("newSession", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Lno/obnodor/android/log/LogSession;", "")]
        public static unsafe LogSession NewSession(Context context, string key, string name)
        {
            // Both strings are converted up front and released together in the finally block, once
            // the returned session has been wrapped.
            IntPtr nativeKey = JNIEnv.NewString(key);
            IntPtr nativeName = JNIEnv.NewString(name);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                // Context is a concrete Java.Lang.Object subclass, so its Handle is read directly
                // without the interface cast used for sessions. A null context is passed as a null
                // reference.
                args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                args[1] = new JniArgumentValue(nativeKey);
                args[2] = new JniArgumentValue(nativeName);
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("newSession.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Lno/obnodor/android/log/LogSession;", args);
                // The result is wrapped as the concrete LogSession type. That type is what
                // SetSessionDescription and SetSessionMark require.
                return Java.Lang.Object.GetObject<LogSession>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Each string reference is freed separately, in the same order in which the
                // strings were created.
                JNIEnv.DeleteLocalRef(nativeKey);
                JNIEnv.DeleteLocalRef(nativeName);
                GC.KeepAlive(context);
            }
        }

        /// <summary>
        /// Adds a profile string ahead of key and name. All three are strings, so argument order is
        /// not type-checked, and callers must keep profile, key, name.
        /// </summary>
        [Register("newSession", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lno/obnodor/android/log/LogSession;", "")]
        public static unsafe LogSession NewSession(Context context, string profile, string key, string name)
        {
            IntPtr nativeProfile = JNIEnv.NewString(profile);
            IntPtr nativeKey = JNIEnv.NewString(key);
            IntPtr nativeName = JNIEnv.NewString(name);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[4];
                args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                // The slot order profile, key, name must match the Java signature. Swapping two of
                // these lines would compile, but Java would receive the strings in the wrong
                // roles.
                args[1] = new JniArgumentValue(nativeProfile);
                args[2] = new JniArgumentValue(nativeKey);
                args[3] = new JniArgumentValue(nativeName);
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("newSession.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lno/obnodor/android/log/LogSession;", args);
                return Java.Lang.Object.GetObject<LogSession>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeProfile);
                JNIEnv.DeleteLocalRef(nativeKey);
                JNIEnv.DeleteLocalRef(nativeName);
                GC.KeepAlive(context);
            }
        }

        /// <summary> Opens the existing log session given its uri. </summary>
        /// <param name="context" > Current application context. </param>
        /// <param name="uri" > Session URI. </param>
        /// <returns> Log session object. </returns>
        [Register("openSession", "(Landroid/content/Context;Landroid/net/Uri;)Lno/obnodor/android/log/ILogSession;", "")]
        public static unsafe ILogSession OpenSession(Context context, global::Android.Net.Uri uri)
        {
            // No strings or arrays are created here, so the finally block only keeps the managed
            // context and uri alive until the call returns.
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                // The Uri is converted to its handle the same way as the context, and null becomes
                // a null Java reference.
                args[1] = new JniArgumentValue(uri == null ? IntPtr.Zero : uri.Handle);
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("openSession.(Landroid/content/Context;Landroid/net/Uri;)Lno/obnodor/android/log/ILogSession;", args);
                // Unlike NewSession, the result is typed as ILogSession. It works with the logging
                // calls, but cannot be passed to SetSessionDescription or SetSessionMark without a
                // LogSession instance.
                return Java.Lang.Object.GetObject<ILogSession>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(context);
                GC.KeepAlive(uri);
            }
        }

        /// <summary>
        /// Takes the concrete LogSession, so a session obtained only as ILogSession from
        /// OpenSession does not fit this signature.
        /// </summary>
        [Register("setSessionDescription", "(Lno/obnodor/android/log/LogSession;Ljava/lang/String;)V", "")]
        public static unsafe void SetSessionDescription(LogSession session, string description)
        {
            IntPtr nativeDescription = JNIEnv.NewString(description);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                // LogSession is used through its Handle directly, with no cast, because the
                // parameter type is already a concrete class.
                args[0] = new JniArgumentValue(session == null ? IntPtr.Zero : session.Handle);
                args[1] = new JniArgumentValue(nativeDescription);
                _members.StaticMethods.InvokeVoidMethod("setSessionDescription.(Lno/obnodor/android/log/LogSession;Ljava/lang/String;)V", args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeDescription);
                GC.KeepAlive(session);
            }
        }

        /// <summary>
        /// Forwards the int unchanged. For example, SetSessionMark(session, Logger.MarkStarRed)
        /// sends 3, and MarkClear sends 0.
        /// </summary>
        [Register("setSessionMark", "(Lno/obnodor/android/log/LogSession;I)V", "")]
        public static unsafe void SetSessionMark(LogSession session, int mark)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(session == null ? IntPtr.Zero : session.Handle);
                // The int goes into slot 1 as is. No range check happens on the managed side, so
                // any int reaches Java.
                args[1] = new JniArgumentValue(mark);
                _members.StaticMethods.InvokeVoidMethod("setSessionMark.(Lno/obnodor/android/log/LogSession;I)V", args);
            }
            finally
            {
                GC.KeepAlive(session);
            }
        }

        /// <summary>
        /// Same marshalling as the resource-id overload of A, bound to the Java method v.
        /// </summary>
        [Register("v", "(Lno/obnodor/android/log/ILogSession;I[Ljava/lang/Object;)V", "")]
        public static unsafe void V(ILogSession session, int messageResId, params Java.Lang.Object[] @params)
        {
            IntPtr nativeParams = JNIEnv.NewArray<Java.Lang.Object>(@params);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                args[0] = new JniArgumentValue(session == null ? IntPtr.Zero : ((Java.Lang.Object)session).Handle);
                args[1] = new JniArgumentValue(messageResId);
                args[2] = new JniArgumentValue(nativeParams);
                _members.StaticMethods.InvokeVoidMethod("v.(Lno/obnodor/android/log/ILogSession;I[Ljava/lang/Object;)V", args);
            }
            finally
            {
                if (@params != null)
                {
                    JNIEnv.CopyArray<Java.Lang.Object>(nativeParams, @params);
                    JNIEnv.DeleteLocalRef(nativeParams);
                }
                GC.KeepAlive(session);
                GC.KeepAlive(@params);
            }
        }

        /// <summary>
        /// Same marshalling as the string overload of A, bound to the Java method v.
        /// </summary>
        [Register("v", "(Lno/obnodor/android/log/ILogSession;Ljava/lang/String;)V", "")]
        public static unsafe void V(ILogSession session, string message)
        {
            IntPtr nativeMessage = JNIEnv.NewString(message);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(session == null ? IntPtr.Zero : ((Java.Lang.Object)session).Handle);
                args[1] = new JniArgumentValue(nativeMessage);
                _members.StaticMethods.InvokeVoidMethod("v.(Lno/obnodor/android/log/ILogSession;Ljava/lang/String;)V", args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeMessage);
                GC.KeepAlive(session);
            }
        }

        /// <summary>
        /// Same marshalling as the resource-id overload of A, bound to the Java method w.
        /// </summary>
        [Register("w", "(Lno/obnodor/android/log/ILogSession;I[Ljava/lang/Object;)V", "")]
        public static unsafe void W(ILogSession session, int messageResId, params Java.Lang.Object[] @params)
        {
            IntPtr nativeParams = JNIEnv.NewArray<Java.Lang.Object>(@params);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                args[0] = new JniArgumentValue(session == null ? IntPtr.Zero : ((Java.Lang.Object)session).Handle);
                args[1] = new JniArgumentValue(messageResId);
                args[2] = new JniArgumentValue(nativeParams);
                _members.StaticMethods.InvokeVoidMethod("w.(Lno/obnodor/android/log/ILogSession;I[Ljava/lang/Object;)V", args);
            }
            finally
            {
                if (@params != null)
                {
                    JNIEnv.CopyArray<Java.Lang.Object>(nativeParams, @params);
                    JNIEnv.DeleteLocalRef(nativeParams);
                }
                GC.KeepAlive(session);
                GC.KeepAlive(@params);
            }
        }

        /// <summary>
        /// Same marshalling as the string overload of A, bound to the Java method w.
        /// </summary>
        [Register("w", "(Lno/obnodor/android/log/ILogSession;Ljava/lang/String;)V", "")]
        public static unsafe void W(ILogSession session, string message)
        {
            IntPtr nativeMessage = JNIEnv.NewString(message);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(session == null ? IntPtr.Zero : ((Java.Lang.Object)session).Handle);
                args[1] = new JniArgumentValue(nativeMessage);
                _members.StaticMethods.InvokeVoidMethod("w.(Lno/obnodor/android/log/ILogSession;Ljava/lang/String;)V", args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeMessage);
                GC.KeepAlive(session);
            }
        }
    }
}

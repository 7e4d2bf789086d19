// Stand-in of Mono.Android's Android.Runtime: the interop types that managed peers carry, and the
// JNI entry points the binding libraries call. There is no Java VM here: JNIEnv calls create no Java
// object and return default values (a zero handle, null, zero, false); arrays and strings are not
// copied anywhere. JNINativeWrapper hands back the delegate it is given.
using System;
using System.Collections.Generic;
using System.Reflection;
using Java.Interop;

namespace Android.Runtime
{
    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2,
    }
}

namespace Android.Runtime
{
    /// <summary>Marks a parameter whose int values the binding maps to an enum.</summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }
}

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Constructor | AttributeTargets.Field |
        AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name)
        {
            Name = name;
        }

        public RegisterAttribute(string name, string signature, string connector) : this(name)
        {
            Signature = signature;
            Connector = connector;
        }

        public string Name { get; set; }
        public string Signature { get; set; }
        public string Connector { get; set; }
        public bool DoNotGenerateAcw { get; set; }
    }

    /// <summary>The member table of a Mono.Android binding class.</summary>
    public class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType)
        {
        }
    }

    public static class JNINativeWrapper
    {
        /// <summary>On Android this wraps the callback so that managed exceptions reach Java.</summary>
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }

    public struct JValue
    {
        public JValue(int value) { }
        public JValue(IntPtr value) { }
        public JValue(IJavaObject value) { }
    }

    public static unsafe class JNIEnv
    {
        /// <summary>The Register name of the type, such as "java/lang/Object"; this needs no VM.</summary>
        public static string GetJniName(Type type) => type.GetCustomAttribute<RegisterAttribute>(false)?.Name;

        public static IntPtr StartCreateInstance(string jniClassName, string signature, params JValue[] constructorParameters) => IntPtr.Zero;
        public static void FinishCreateInstance(IntPtr instance, string signature, params JValue[] constructorParameters) { }

        public static IntPtr NewGlobalRef(IntPtr jobject) => IntPtr.Zero;
        public static void DeleteGlobalRef(IntPtr jobject) { }
        public static void DeleteLocalRef(IntPtr jobject) { }
        public static IntPtr GetObjectClass(IntPtr jobject) => IntPtr.Zero;
        public static bool IsInstanceOf(IntPtr obj, IntPtr clazz) => false;
        public static string GetClassNameFromInstance(IntPtr jobject) => null;
        public static IntPtr ToLocalJniHandle(IJavaObject value) => IntPtr.Zero;

        public static IntPtr GetMethodID(IntPtr kls, string name, string signature) => IntPtr.Zero;
        public static IntPtr GetStaticFieldID(IntPtr jclass, string name, string sig) => IntPtr.Zero;
        public static IntPtr GetStaticObjectField(IntPtr jclass, IntPtr jfieldID) => IntPtr.Zero;
        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { }
        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod) => IntPtr.Zero;
        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod) => 0;
        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => false;

        public static IntPtr NewString(string text) => IntPtr.Zero;
        public static string GetString(IntPtr value, JniHandleOwnership transfer) => null;

        public static IntPtr NewArray(byte[] array) => IntPtr.Zero;
        public static IntPtr NewArray(string[] array) => IntPtr.Zero;
        public static IntPtr NewArray<T>(T[] array) => IntPtr.Zero;
        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type) => null;
        public static void CopyArray(IntPtr src, byte[] dest) { }
        public static void CopyArray(byte[] src, IntPtr dest) { }
        public static void CopyArray(IntPtr src, string[] dest) { }
        public static void CopyArray(string[] src, IntPtr dest) { }
        public static void CopyArray<T>(IntPtr src, T[] dest) { }
        public static void CopyArray<T>(T[] src, IntPtr dest) { }
    }

    /// <summary>A java.util.List seen from C#; without a VM no list crosses over.</summary>
    public class JavaList<T> : Java.Lang.Object
    {
        public static IntPtr ToLocalJniHandle(IList<T> items) => IntPtr.Zero;
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => null;
    }

    /// <summary>A Java array seen from C#; without a VM no array crosses over.</summary>
    public class JavaArray<T> : Java.Lang.Object
    {
        public static IntPtr ToLocalJniHandle(IList<T> value) => IntPtr.Zero;
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => null;
    }
}

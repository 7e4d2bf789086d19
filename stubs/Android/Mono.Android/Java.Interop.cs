// Stand-in of Java.Interop, the JNI layer under Mono.Android's bindings: peer member tables,
// object references, call arguments, and the type manager the generated __TypeRegistrations fill.
// There is no Java VM here: JniPeerMembers calls create no Java object and return default values
// (a null reference, zero, false). The type manager does its real work: it is plain managed code.
using System;
using System.Collections.Generic;

namespace Java.Interop
{
    public enum JniObjectReferenceType
    {
        Invalid = 0,
        Local = 1,
        Global = 2,
        WeakGlobal = 3,
    }

    public struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle, JniObjectReferenceType type = JniObjectReferenceType.Invalid)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; }
    }

    public interface IJavaPeerable : IDisposable
    {
    }

    /// <summary>One argument of a JNI call; with no VM to read it, the value is not kept.</summary>
    public struct JniArgumentValue
    {
        public JniArgumentValue(bool value) { }
        public JniArgumentValue(sbyte value) { }
        public JniArgumentValue(short value) { }
        public JniArgumentValue(int value) { }
        public JniArgumentValue(long value) { }
        public JniArgumentValue(IntPtr value) { }
        public JniArgumentValue(IJavaPeerable value) { }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor)]
    public sealed class JavaTypeParametersAttribute : Attribute
    {
        public JavaTypeParametersAttribute(string[] typeParameters)
        {
            TypeParameters = typeParameters;
        }

        public string[] TypeParameters { get; }
    }

    /// <summary>A Java class; without a VM it has no class reference.</summary>
    public sealed class JniType
    {
        public JniType(string classname)
        {
        }

        public JniObjectReference PeerReference => default;
    }

    public class JniPeerMembers
    {
        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerType = new JniType(jniPeerTypeName);
            ManagedPeerType = managedPeerType;
            InstanceMethods = new JniInstanceMethods();
            StaticMethods = new JniStaticMethods();
            InstanceFields = new JniInstanceFields();
            StaticFields = new JniStaticFields();
        }

        public JniType JniPeerType { get; }
        public Type ManagedPeerType { get; }
        public JniInstanceMethods InstanceMethods { get; }
        public JniStaticMethods StaticMethods { get; }
        public JniInstanceFields InstanceFields { get; }
        public JniStaticFields StaticFields { get; }

        public sealed unsafe class JniInstanceMethods
        {
            internal JniInstanceMethods()
            {
            }

            public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters) => default;
            public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters) { }

            public void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { }
            public JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
            public int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
            public bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => false;

            public void InvokeNonvirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { }
            public JniObjectReference InvokeNonvirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
            public int InvokeNonvirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
            public bool InvokeNonvirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => false;

            public void InvokeAbstractVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { }
            public JniObjectReference InvokeAbstractObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
            public short InvokeAbstractInt16Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
            public int InvokeAbstractInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
            public long InvokeAbstractInt64Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
            public bool InvokeAbstractBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => false;
        }

        public sealed unsafe class JniStaticMethods
        {
            internal JniStaticMethods()
            {
            }

            public void InvokeVoidMethod(string encodedMember, JniArgumentValue* parameters) { }
            public JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters) => default;
            public bool InvokeBooleanMethod(string encodedMember, JniArgumentValue* parameters) => false;
            public sbyte InvokeSByteMethod(string encodedMember, JniArgumentValue* parameters) => 0;
            public short InvokeInt16Method(string encodedMember, JniArgumentValue* parameters) => 0;
            public int InvokeInt32Method(string encodedMember, JniArgumentValue* parameters) => 0;
            public long InvokeInt64Method(string encodedMember, JniArgumentValue* parameters) => 0;
        }

        public sealed class JniInstanceFields
        {
            internal JniInstanceFields()
            {
            }

            public JniObjectReference GetObjectValue(string encodedMember, IJavaPeerable self) => default;
            public int GetInt32Value(string encodedMember, IJavaPeerable self) => 0;
            public void SetValue(string encodedMember, IJavaPeerable self, JniObjectReference value) { }
            public void SetValue(string encodedMember, IJavaPeerable self, int value) { }
        }

        public sealed class JniStaticFields
        {
            internal JniStaticFields()
            {
            }

            public JniObjectReference GetObjectValue(string encodedMember) => default;
        }
    }

    /// <summary>
    /// Maps Java class names to managed types. Binding assemblies register, per Java package, a
    /// converter built on <see cref="LookupTypeMapping"/>; the runtime asks them by package.
    /// </summary>
    public static class TypeManager
    {
        private static readonly Dictionary<string, List<Converter<string, Type>>> packageLookup =
            new Dictionary<string, List<Converter<string, Type>>>();

        public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups)
        {
            if (packages.Length != lookups.Length)
                throw new ArgumentException("packages and lookups differ in length", nameof(lookups));
            lock (packageLookup)
            {
                for (int i = 0; i < packages.Length; i++)
                {
                    if (!packageLookup.TryGetValue(packages[i], out var converters))
                        packageLookup.Add(packages[i], converters = new List<Converter<string, Type>>());
                    converters.Add(lookups[i]);
                }
            }
        }

        /// <summary>
        /// Each mapping is "java/Name:Managed.Name", sorted ordinally by the Java name, which is
        /// searched by halves. Returns the managed name, or null when the Java name has no entry.
        /// </summary>
        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            int low = 0, high = mappings.Length - 1;
            while (low <= high)
            {
                int middle = low + (high - low) / 2;
                string entry = mappings[middle];
                int colon = entry.IndexOf(':');
                int order = string.CompareOrdinal(colon < 0 ? entry : entry.Substring(0, colon), javaType);
                if (order == 0)
                    return entry.Substring(colon + 1);
                if (order < 0)
                    low = middle + 1;
                else
                    high = middle - 1;
            }
            return null;
        }

        /// <summary>The managed type the converters registered for the class's package give, or null.</summary>
        internal static Type GetJavaToManagedType(string className)
        {
            int slash = className.LastIndexOf('/');
            string package = slash < 0 ? "" : className.Substring(0, slash);
            lock (packageLookup)
            {
                if (!packageLookup.TryGetValue(package, out var converters))
                    return null;
                foreach (var converter in converters)
                {
                    var type = converter(className);
                    if (type != null)
                        return type;
                }
            }
            return null;
        }
    }
}

namespace Java.Interop
{
    /// <summary>Marks a method whose result Java reads as a static field (a Parcelable's CREATOR).</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class ExportFieldAttribute : Attribute
    {
        public ExportFieldAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}

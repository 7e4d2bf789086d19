using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Versioning;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace NO.Obnodor.Android.Log {
    /// <summary>
    /// <para>BuildConfig for library project 'NordicLogger.Android'</para>
    /// </summary>
    /// <java-name>no/obnodor/android/log/BuildConfig</java-name>
    [global::Android.Runtime.Register ("no/obnodor/android/log/BuildConfig", DoNotGenerateAcw=true)]
    public sealed partial class BuildConfig : global::Java.Lang.Object {

		/// <summary>
		/// <para>The application Id, for client use.</para>
		/// </summary>
		/// <java-name>APPLICATION_ID</java-name>
		[global::Android.Runtime.Register ("APPLICATION_ID")]
		public const string ApplicationId = (string) "no.obnodor.android.log";

		/// <summary>
		/// <para>The build type.</para>
		/// </summary>
		/// <java-name>BUILD_TYPE</java-name>
		[global::Android.Runtime.Register ("BUILD_TYPE")]
		public const string BuildType = (string) "release";

		/// <summary>
		/// <para>Whether this build type is to be considered debug-enabled.</para>
		/// </summary>
		/// <java-name>DEBUG</java-name>
		[global::Android.Runtime.Register ("DEBUG")]
		public const bool Debug = (bool) false;

		/// <summary>
		/// <para>The product flavor of the build.</para>
		/// </summary>
		/// <java-name>FLAVOR</java-name>
		[global::Android.Runtime.Register ("FLAVOR")]
		public const string Flavor = (string) "";

		/// <summary>
		/// <para>The version code used to generating this build, for client use.</para>
		/// </summary>
		/// <java-name>VERSION_CODE</java-name>
		[global::Android.Runtime.Register ("VERSION_CODE")]
		public const int VersionCode = (int) 7;

		/// <summary>
		/// <para>The version name used to generating this build, for client use.</para>
		/// </summary>
		/// <java-name>VERSION_NAME</java-name>
		[global::Android.Runtime.Register ("VERSION_NAME")]
		public const string VersionName = (string) "2.2.0";
		/// <summary>
		/// Handle of the Java class that _members resolved, for JNI calls that need the class
		/// rather than an instance.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Binds this managed type to its Java class. The string must match the Register name
		/// above, or member lookups fail.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/log/BuildConfig", typeof (BuildConfig));

		/// <summary>
		/// <para>Creates a new instance of this class <c>no.obnodor.android.log.BuildConfig</c>.</para>
		/// </summary>
		/// <java-name>&lt;init&gt;</java-name>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BuildConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java instance already backs this object, so no second one
			// is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The Java object is returned as a local reference; SetHandle with
				// TransferLocalRef takes ownership of it.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs only after SetHandle, so the finishing step acts on the handle this peer
				// now holds.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base type which class declares the members
		/// bound here.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer says whether this object takes ownership of
		/// it.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

	}
}

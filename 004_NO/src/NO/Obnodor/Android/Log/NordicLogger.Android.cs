/*
 * Exposes the Java class LogContract and its nested types to .NET: an authority string and its
 * Uri, column-name strings for applications, logs and sessions, integer log levels, and a static
 * call that converts a priority into a level. Each class routes its Java access through its own
 * static JniPeerMembers, which is keyed by the JNI class name. The constants are copied into .NET,
 * so reading them never calls Java. The Invoker classes wrap a raw Java handle seen only through a
 * column interface. Each checks the handle's type before wrapping it, and holds a global reference
 * to its class until disposed.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace NO.Obnodor.Android.Log {
	[global::Android.Runtime.Register ("no/obnodor/android/log/LogContract", DoNotGenerateAcw=true)]
	public partial class LogContract : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.log']/class[@name='LogContract']/field[@name='AUTHORITY_URI']"
		[Register ("AUTHORITY_URI")]
		public static global::Android.Net.Uri? AuthorityUri {
			// Unlike the const string below, the Uri is a Java object, so it is read from the Java
			// static field on each get, and a new wrapper is returned each time.
			get {
				// The key is the Java field name joined to its JNI type signature, here
				// android.net.Uri. It must match the Java declaration exactly, or the field lookup
				// fails at run time.
				const string __id = "AUTHORITY_URI.Landroid/net/Uri;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef hands the local reference from the field read to the wrapper,
				// which releases it. A null Java field gives a zero handle and so a null result,
				// which is why the property is nullable.
				return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.log']/class[@name='LogContract']/field[@name='AUTHORITY']"
		[Register ("AUTHORITY")]
		public const string Authority = (string) "no.obnodor.android.log";

		/// <summary>
		/// Shared by the static property, the constructor and the threshold overrides below, so all
		/// of them resolve against the same Java class, no/obnodor/android/log/LogContract.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/log/LogContract", typeof (LogContract));

		/// <summary>
		/// Raw handle of the Java class for LogContract. The invoker classes nested further down
		/// declare an instance field of the same name, which hides this one inside them.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base Java.Lang.Object which Java class and
		/// which .NET type this binding layer stops at when it dispatches calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when wrapping a Java object that already exists. The transfer argument decides
		/// whether the wrapper takes over the given reference or only copies it.
		/// </summary>
		protected LogContract (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe LogContract () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature of the Java no-argument constructor.
			const string __id = "()V";

			// A subclass activated from the Java side arrives with a handle already set. Returning
			// here stops a second Java object from being created for the same .NET instance.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Passing the runtime type rather than LogContract lets a derived .NET class create an
			// instance of its matching Java subclass.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// The handle must be attached before FinishCreateInstance runs the Java constructor,
			// so that the object already has its .NET peer during that call.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}
	}

	public partial class LogContract {

		[global::Android.Runtime.Register ("no/obnodor/android/log/LogContract$ApplicationColumns", DoNotGenerateAcw=true)]
		[global::System.Obsolete ("Use the 'ApplicationColumns' type. This type will be removed in a future release.", true)]
		public abstract partial class ApplicationColumnsConsts : global::NO.Obnodor.Android.Log.LogContract.ApplicationColumns {
			/// <summary>
			/// With only a private constructor, this type can be neither created nor derived. It
			/// remains only as a name that points users to ApplicationColumns.
			/// </summary>
			private ApplicationColumnsConsts ()
			{
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='no.obnodor.android.log']/class[@name='LogContract.ApplicationColumns']"
		[global::Android.Runtime.Register ("no/obnodor/android/log/LogContract$ApplicationColumns", DoNotGenerateAcw=true)]
		public abstract partial class ApplicationColumns : global::Java.Lang.Object {
			// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.log']/class[@name='LogContract.ApplicationColumns']/field[@name='APPLICATION']"
			[Register ("APPLICATION")]
			public const string Application = (string) "application";

			/// <summary>
			/// The internal constructor keeps code outside this assembly from deriving from the
			/// type, so it serves only as a holder for its constant.
			/// </summary>
			internal ApplicationColumns ()
			{
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='no.obnodor.android.log']/interface[@name='LogContract.ApplicationColumns']"
		[global::Android.Runtime.Register ("no/obnodor/android/log/LogContract$ApplicationColumns", DoNotGenerateAcw=true)]
		internal partial class IApplicationColumnsInvoker : global::Java.Lang.Object, IApplicationColumns {
			/// <summary>
			/// The new modifier hides the _members of the enclosing LogContract, so lookups in this
			/// invoker go to the ApplicationColumns Java type instead.
			/// </summary>
			static new readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/log/LogContract$ApplicationColumns", typeof (IApplicationColumnsInvoker));

			/// <summary>
			/// Handle of the declared Java type ApplicationColumns. Validate checks against it,
			/// while ThresholdClass uses the instance field class_ref, which holds the object's
			/// actual runtime class.
			/// </summary>
			static System.IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Returns an existing .NET peer for the handle if one exists, otherwise one is
			/// created, with ownership of the handle following transfer.
			/// </summary>
			public static IApplicationColumns GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IApplicationColumns> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the base constructor call, so a handle of the wrong Java type is
			/// rejected before any wrapper state is built. The message names the handle's real Java
			/// class.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "no.obnodor.android.log.LogContract.ApplicationColumns"));
				return handle;
			}

			/// <summary>
			/// The global class reference is deleted and the field zeroed before the base releases
			/// the object handle, so a second Dispose skips the delete.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Set in the constructor and owned by this instance until Dispose. It hides the static
			/// class_ref of LogContract inside this class.
			/// </summary>
			IntPtr class_ref;

			public IApplicationColumnsInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference, which is promoted to a global one so
				// it stays valid beyond the current JNI frame, and then freed.
				var c = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (c);
				JNIEnv.DeleteLocalRef (c);
			}
		}

	}

	public partial class LogContract {

		// Metadata.xml XPath class reference: path="/api/package[@name='no.obnodor.android.log']/class[@name='LogContract.Log.Level']"
		[global::Android.Runtime.Register ("no/obnodor/android/log/LogContract$Log$Level", DoNotGenerateAcw=true)]
		public sealed partial class Level : global::Java.Lang.Object {
			/// <summary>
			/// Keyed to the JNI name LogContract$Log$Level, so FromPriority resolves against that
			/// nested Java class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/log/LogContract$Log$Level", typeof (Level));

			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}


			// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.log']/class[@name='LogContract.Log.Level']/field[@name='APPLICATION']"
			[Register ("APPLICATION")]
			public const int Application = (int) 10;

			// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.log']/class[@name='LogContract.Log.Level']/field[@name='DEBUG']"
			[Register ("DEBUG")]
			public const int Debug = (int) 0;

			// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.log']/class[@name='LogContract.Log.Level']/field[@name='ERROR']"
			[Register ("ERROR")]
			public const int Error = (int) 20;

			// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.log']/class[@name='LogContract.Log.Level']/field[@name='INFO']"
			[Register ("INFO")]
			public const int Info = (int) 5;

			// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.log']/class[@name='LogContract.Log.Level']/field[@name='VERBOSE']"
			[Register ("VERBOSE")]
			public const int Verbose = (int) 1;

			// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.log']/class[@name='LogContract.Log.Level']/field[@name='WARNING']"
			[Register ("WARNING")]
			public const int Warning = (int) 15;

			/// <summary>
			/// Level has no public constructor and is sealed, so instances arise only by wrapping
			/// existing Java handles.
			/// </summary>
			internal Level (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.log']/class[@name='LogContract.Log.Level']/method[@name='fromPriority']"
			[Register ("fromPriority", "(I)I", "")]
			public static unsafe int FromPriority (int priority)
			{
				const string __id = "fromPriority.(I)I";
				// A single stack slot holds the argument. It lives only for this call and needs no
				// heap allocation or freeing.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (priority);
				return _members.StaticMethods.InvokeInt32Method (__id, __args);
			}
		}
		// Metadata.xml XPath class reference: path="/api/package[@name='no.obnodor.android.log']/class[@name='LogContract.LogColumns']"
		[global::Android.Runtime.Register ("no/obnodor/android/log/LogContract$LogColumns", DoNotGenerateAcw=true)]
		[global::System.Obsolete ("Use the 'LogColumns' type. This type will be removed in a future release.", true)]
		public abstract partial class LogColumnsConsts : global::NO.Obnodor.Android.Log.LogContract.LogColumns {
			/// <summary>
			/// A private constructor makes this type impossible to create or derive, so it serves
			/// only to redirect users to LogColumns.
			/// </summary>
			private LogColumnsConsts ()
			{
			}
		}

		[global::Android.Runtime.Register ("no/obnodor/android/log/LogContract$LogColumns", DoNotGenerateAcw=true)]
		public abstract partial class LogColumns : global::Java.Lang.Object {
			// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.log']/class[@name='LogContract.LogColumns']/field[@name='DATA']"
			[Register ("DATA")]
			public const string Data = (string) "data";
			// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.log']/class[@name='LogContract.LogColumns']/field[@name='LEVEL']"
			[Register ("LEVEL")]
			public const string Level = (string) "level";
			// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.log']/class[@name='LogContract.LogColumns']/field[@name='SESSION_ID']"
			[Register ("SESSION_ID")]
			public const string SessionId = (string) "session_id";
			// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.log']/class[@name='LogContract.LogColumns']/field[@name='TIME']"
			[Register ("TIME")]
			public const string Time = (string) "time";

			/// <summary>
			/// Restricting the constructor to the assembly leaves LogColumns as a holder for column
			/// names that cannot be created or derived from outside.
			/// </summary>
			internal LogColumns ()
			{
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='no.obnodor.android.log']/interface[@name='LogContract.LogColumns']"
		[global::Android.Runtime.Register ("no/obnodor/android/log/LogContract$LogColumns", DoNotGenerateAcw=true)]
		internal partial class ILogColumnsInvoker : global::Java.Lang.Object, ILogColumns {
			/// <summary>
			/// Hides the enclosing _members, so that GetObject, Validate and JniPeerMembers resolve
			/// against the LogColumns Java type.
			/// </summary>
			static new readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/log/LogContract$LogColumns", typeof (ILogColumnsInvoker));

			static System.IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Returns an existing peer when one is already registered for the handle; transfer
			/// decides who releases the given reference.
			/// </summary>
			public static ILogColumns GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<ILogColumns> (handle, transfer);
			}

			/// <summary>
			/// A handle whose object is not a LogContract$LogColumns throws InvalidCastException
			/// here, before the base constructor stores it.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "no.obnodor.android.log.LogContract.LogColumns"));
				return handle;
			}

			/// <summary>
			/// Zeroing class_ref after the delete makes repeated Dispose calls skip it instead of
			/// freeing the same global reference twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			IntPtr class_ref;

			/// <summary>
			/// A global reference to the runtime class is kept because a local one would become
			/// invalid once the JNI frame that created it returns.
			/// </summary>
			public ILogColumnsInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				var c = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (c);
				JNIEnv.DeleteLocalRef (c);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='no.obnodor.android.log']/class[@name='LogContract.SessionColumns']"
		[global::Android.Runtime.Register ("no/obnodor/android/log/LogContract$SessionColumns", DoNotGenerateAcw=true)]
		[global::System.Obsolete ("Use the 'SessionColumns' type. This type will be removed in a future release.", true)]
		public abstract partial class SessionColumnsConsts : global::NO.Obnodor.Android.Log.LogContract.SessionColumns {
			/// <summary>
			/// A private constructor makes this type impossible to create or derive, so it exists
			/// only to point users to SessionColumns.
			/// </summary>
			private SessionColumnsConsts ()
			{
			}
		}

		[global::Android.Runtime.Register ("no/obnodor/android/log/LogContract$SessionColumns", DoNotGenerateAcw=true)]
		public abstract partial class SessionColumns : global::Java.Lang.Object {
			// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.log']/class[@name='LogContract.SessionColumns']/field[@name='APPLICATION_ID']"
			[Register ("APPLICATION_ID")]
			public const string ApplicationId = (string) "application_id";
			// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.log']/class[@name='LogContract.SessionColumns']/field[@name='CREATED_AT']"
			[Register ("CREATED_AT")]
			public const string CreatedAt = (string) "created_at";
			// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.log']/class[@name='LogContract.SessionColumns']/field[@name='DESCRIPTION']"
			[Register ("DESCRIPTION")]
			public const string Description = (string) "description";
			// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.log']/class[@name='LogContract.SessionColumns']/field[@name='KEY']"
			[Register ("KEY")]
			public const string Key = (string) "key";
			// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.log']/class[@name='LogContract.SessionColumns']/field[@name='MARK']"
			[Register ("MARK")]
			public const string Mark = (string) "mark";
			// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.log']/class[@name='LogContract.SessionColumns']/field[@name='NAME']"
			[Register ("NAME")]
			public const string Name = (string) "name";
			// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.log']/class[@name='LogContract.SessionColumns']/field[@name='NUMBER']"
			[Register ("NUMBER")]
			public const string Number = (string) "number";

			/// <summary>
			/// The internal constructor limits derivation to this assembly, which leaves the type
			/// holding only its seven column-name constants.
			/// </summary>
			internal SessionColumns ()
			{
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='no.obnodor.android.log']/interface[@name='LogContract.SessionColumns']"
		[global::Android.Runtime.Register ("no/obnodor/android/log/LogContract$SessionColumns", DoNotGenerateAcw=true)]
		internal partial class ISessionColumnsInvoker : global::Java.Lang.Object, ISessionColumns {
			/// <summary>
			/// The new modifier hides the _members of the enclosing LogContract, so this invoker
			/// binds to the SessionColumns Java type.
			/// </summary>
			static new readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/log/LogContract$SessionColumns", typeof (ISessionColumnsInvoker));

			static System.IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			public static ISessionColumns GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<ISessionColumns> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				// Checks the handle against the declared interface class before the base
				// constructor stores it, and names the actual Java class in the exception.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "no.obnodor.android.log.LogContract.SessionColumns"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// Releases the global class reference taken in the constructor, then zeroes it so
				// the check makes later calls skip the delete.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			IntPtr class_ref;

			public ISessionColumnsInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// Follows the same pattern as the other invokers: the object's class is promoted
				// to a global reference for ThresholdClass, and the local reference is freed at
				// once.
				var c = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (c);
				JNIEnv.DeleteLocalRef (c);
			}
		}

	}
}

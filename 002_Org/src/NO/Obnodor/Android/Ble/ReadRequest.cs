/*
 * Exposes a Java ReadRequest object to C# by forwarding each call over JNI. Every public method
 * packs its managed arguments into a stack-allocated JniArgumentValue array and calls the Java
 * instance method named by a name-plus-descriptor string, using the static _members table. It then
 * wraps the returned local reference as a managed peer. Filter, Merge and With return a
 * ReadRequest, so calls can be chained. AwaitValid returns the awaited response as an untyped Java
 * object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace NO.Obnodor.Android.Ble {
	[global::Android.Runtime.Register ("no/obnodor/android/ble/ReadRequest", DoNotGenerateAcw=true)]
	public sealed partial class ReadRequest : global::NO.Obnodor.Android.Ble.SimpleValueRequest, global::NO.Obnodor.Android.Ble.IOperation {
		/// <summary>
		/// Raw JNI handle of the Java class, read from _members. The new modifier hides the base
		/// type's class_ref, so lookups through this type resolve to ReadRequest's Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object code this type's member table, so calls made through the
		/// peer resolve against ReadRequest rather than its base class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1004:Use automatically implemented properties", Justification="Required to differentiate property override implementation in source.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this binding's Java class handle and managed
		/// type to the base peer code. Both come from _members, so they always agree.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1004:Use automatically implemented properties", Justification="Required to differentiate property override implementation in source.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1004:Use automatically implemented properties", Justification="Required to differentiate property override implementation in source.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one. The transfer value states whether
		/// this peer takes ownership of javaReference.
		/// </summary>
		internal ReadRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Calls Java awaitValid with a response instance. The Java method is generic in E bounded
		/// by ProfileReadResponse, so the result comes back as a plain Java.Lang.Object and the
		/// caller must convert it to the response type it expects.
		/// </summary>
		[global::Android.Runtime.Register ("awaitValid", "(Lno/obnodor/android/ble/callback/profile/ProfileReadResponse;)Lno/obnodor/android/ble/callback/profile/ProfileReadResponse;", "")]
		[global::Java.Interop.JavaTypeParameters (new global::System.String [] {"E extends no.obnodor.android.ble.callback.profile.ProfileReadResponse"})]
		public unsafe global::Java.Lang.Object AwaitValid (global::Java.Lang.Object response)
		{
			const string __id = "awaitValid.(Lno/obnodor/android/ble/callback/profile/ProfileReadResponse;)Lno/obnodor/android/ble/callback/profile/ProfileReadResponse;";
			// ToLocalJniHandle makes a JNI local reference owned by this method. It is released in
			// the finally block so local references do not pile up across calls.
			IntPtr native_response = JNIEnv.ToLocalJniHandle (response);
			try {
				// stackalloc keeps the one-slot argument array on the stack only for the duration
				// of the call, which is why the method is unsafe.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_response);
				// The Java method is found by the name and descriptor in __id, which must match
				// the Java declaration exactly or the lookup fails.
				var __r = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// TransferLocalRef hands the returned local reference to the wrapper so it is
				// freed with it; a zero handle, a Java null, yields null.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__r.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_response);
				// KeepAlive stops the managed argument from being collected before the native call
				// has finished using its handle.
				GC.KeepAlive (response);
			}
		}

		/// <summary>
		/// Works like the instance overload, but passes a Java Class naming the response type
		/// instead of an instance. A null responseClass is sent as IntPtr.Zero, which Java receives
		/// as null.
		/// </summary>
		[global::Android.Runtime.Register ("awaitValid", "(Ljava/lang/Class;)Lno/obnodor/android/ble/callback/profile/ProfileReadResponse;", "")]
		[global::Java.Interop.JavaTypeParameters (new global::System.String [] {"E extends no.obnodor.android.ble.callback.profile.ProfileReadResponse"})]
		public unsafe global::Java.Lang.Object AwaitValid (global::Java.Lang.Class responseClass)
		{
			const string __id = "awaitValid.(Ljava/lang/Class;)Lno/obnodor/android/ble/callback/profile/ProfileReadResponse;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((responseClass == null) ? IntPtr.Zero : ((global::Java.Lang.Object) responseClass).Handle);
				var __r = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__r.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (responseClass);
			}
		}

		/// <summary>
		/// Forwards the filter to Java filter and returns the ReadRequest the Java side gives back,
		/// or null if Java returns null. A null filter reaches Java as null.
		/// </summary>
		[global::Android.Runtime.Register ("filter", "(Lno/obnodor/android/ble/data/DataFilter;)Lno/obnodor/android/ble/ReadRequest;", "")]
		public unsafe global::NO.Obnodor.Android.Ble.ReadRequest? Filter (global::NO.Obnodor.Android.Ble.Data.IDataFilter? filter)
		{
			const string __id = "filter.(Lno/obnodor/android/ble/data/DataFilter;)Lno/obnodor/android/ble/ReadRequest;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((filter == null) ? IntPtr.Zero : ((global::Java.Lang.Object) filter).Handle);
				var __r = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.ReadRequest> (__r.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (filter);
			}
		}

		/// <summary>
		/// Forwards a DataMerger to Java merge and wraps the ReadRequest it returns, with the same
		/// null handling as Filter.
		/// </summary>
		[global::Android.Runtime.Register ("merge", "(Lno/obnodor/android/ble/data/DataMerger;)Lno/obnodor/android/ble/ReadRequest;", "")]
		public unsafe global::NO.Obnodor.Android.Ble.ReadRequest? Merge (global::NO.Obnodor.Android.Ble.Data.IDataMerger? merger)
		{
			const string __id = "merge.(Lno/obnodor/android/ble/data/DataMerger;)Lno/obnodor/android/ble/ReadRequest;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((merger == null) ? IntPtr.Zero : ((global::Java.Lang.Object) merger).Handle);
				var __r = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.ReadRequest> (__r.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (merger);
			}
		}

		/// <summary>
		/// Two-argument merge that also passes a read-progress callback. Each argument is sent by
		/// handle, a null one as IntPtr.Zero, and both are kept alive until the call returns.
		/// </summary>
		[global::Android.Runtime.Register ("merge", "(Lno/obnodor/android/ble/data/DataMerger;Lno/obnodor/android/ble/callback/ReadProgressCallback;)Lno/obnodor/android/ble/ReadRequest;", "")]
		public unsafe global::NO.Obnodor.Android.Ble.ReadRequest? Merge (global::NO.Obnodor.Android.Ble.Data.IDataMerger? merger, global::NO.Obnodor.Android.Ble.Callback.IReadProgressCallback? callback)
		{
			const string __id = "merge.(Lno/obnodor/android/ble/data/DataMerger;Lno/obnodor/android/ble/callback/ReadProgressCallback;)Lno/obnodor/android/ble/ReadRequest;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue ((merger == null) ? IntPtr.Zero : ((global::Java.Lang.Object) merger).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				var __r = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.ReadRequest> (__r.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (merger);
				GC.KeepAlive (callback);
			}
		}

		/// <summary>
		/// Attaches a DataReceivedCallback through Java with and returns the request Java gives
		/// back. Unlike Filter and Merge, the result is declared non-nullable.
		/// </summary>
		[global::Android.Runtime.Register ("with", "(Lno/obnodor/android/ble/callback/DataReceivedCallback;)Lno/obnodor/android/ble/ReadRequest;", "")]
		public unsafe global::NO.Obnodor.Android.Ble.ReadRequest With (global::NO.Obnodor.Android.Ble.Callback.IDataReceivedCallback callback)
		{
			const string __id = "with.(Lno/obnodor/android/ble/callback/DataReceivedCallback;)Lno/obnodor/android/ble/ReadRequest;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				var __r = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.ReadRequest> (__r.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				GC.KeepAlive (callback);
			}
		}

		/// <summary>
		/// Binds the JNI class name to ReadRequest. Every property and call in this class goes
		/// through it, so the name must match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/ble/ReadRequest", typeof (ReadRequest));
	}
}

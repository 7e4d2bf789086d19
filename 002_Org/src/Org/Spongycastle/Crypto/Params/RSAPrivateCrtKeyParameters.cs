/*
 * Exposes a Java RSA private key that carries the Chinese Remainder Theorem values to .NET code,
 * and lets Java reach managed overrides of its getters. Each getter forwards through JNI using the
 * shared _members table. It wraps the returned local reference as a managed BigInteger and takes
 * ownership of that reference. The n_* methods serve the reverse direction: the runtime gets them
 * through the Get...Handler factory named in each Register attribute, and each one looks up the
 * managed peer and calls its virtual member. The public constructor builds the Java object from
 * eight BigInteger handles passed in a fixed order.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Crypto.Params
{
	/// <summary>
	/// <para>RSA private key parameters for use in RSA Chinese Remainder Theorem key generation and cryptography. </para>
	/// </summary>
	/// <java-name>org/spongycastle/crypto/params/RSAPrivateCrtKeyParameters</java-name>
	[global::Android.Runtime.Register ("org/spongycastle/crypto/params/RSAPrivateCrtKeyParameters", DoNotGenerateAcw=true)]
	public unsafe class RSAPrivateCrtKeyParameters : global::Org.Spongycastle.Crypto.Params.RSAKeyParameters {
		/// <summary>
		/// Returns the JNI class handle held by _members; "new" hides the base class's member of
		/// the same name, so each class in the hierarchy reports its own Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// <para>The factors' CRT exponents <code>d mod (p - 1)</code>, <code>d mod (q - 1)</code>.</para>
		/// </summary>
		/// <java-name>getDP</java-name>
		public virtual global::Java.Math.BigInteger? DP {
			// Links the Java getter name and JNI signature to GetGetDPHandler, which the runtime
			// uses to route Java calls into a managed override of this property.
			[global::Android.Runtime.Register ("getDP", "()Ljava/math/BigInteger;", "GetGetDPHandler")]
			get {
				// The key is the method name joined to its JNI signature; _members uses it to look
				// up the Java method ID.
				const string __id = "getDP.()Ljava/math/BigInteger;";
				// A virtual JNI call with no arguments (null), so a Java override of getDP is the
				// one that runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the local reference to the wrapper, which frees it; a
				// Java null comes back as a zero handle and yields null.
				return global::Java.Lang.Object.GetObject<global::Java.Math.BigInteger> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// <para>The factors' CRT exponents <code>d mod (p - 1)</code>, <code>d mod (q - 1)</code>.</para>
		/// </summary>
		/// <java-name>getDQ</java-name>
		public virtual global::Java.Math.BigInteger? DQ {
			// Same routing as DP, through GetGetDQHandler.
			[global::Android.Runtime.Register ("getDQ", "()Ljava/math/BigInteger;", "GetGetDQHandler")]
			get {
				// Same key-and-invoke pattern as DP, for getDQ.
				const string __id = "getDQ.()Ljava/math/BigInteger;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Math.BigInteger> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// <para>The public exponent.</para>
		/// </summary>
		/// <java-name>getPublicExponent</java-name>
		public virtual global::Java.Math.BigInteger? PublicExponent {
			// Same routing as DP, through GetGetPublicExponentHandler.
			[global::Android.Runtime.Register ("getPublicExponent", "()Ljava/math/BigInteger;", "GetGetPublicExponentHandler")]
			get {
				// Same pattern as DP, for getPublicExponent.
				const string __id = "getPublicExponent.()Ljava/math/BigInteger;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Math.BigInteger> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// <para>The CRT coefficient <code>q ^ (-1) mod p</code>.</para>
		/// </summary>
		/// <java-name>getQInv</java-name>
		public virtual global::Java.Math.BigInteger? QInv {
			// Same routing as DP, through GetGetQInvHandler.
			[global::Android.Runtime.Register ("getQInv", "()Ljava/math/BigInteger;", "GetGetQInvHandler")]
			get {
				// Same pattern as DP, for getQInv.
				const string __id = "getQInv.()Ljava/math/BigInteger;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Math.BigInteger> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// <para>The first prime.</para>
		/// </summary>
		/// <java-name>getP</java-name>
		[Register ("getP", "()Ljava/math/BigInteger;", "GetGetPHandler")]
		public virtual global::Java.Math.BigInteger? GetP ()
		{
			// Exposed as a method rather than a property, but reached through the same virtual JNI
			// call and ownership transfer as DP.
			const string __id = "getP.()Ljava/math/BigInteger;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Math.BigInteger> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// <para>The second prime.</para>
		/// </summary>
		/// <java-name>getQ</java-name>
		[Register ("getQ", "()Ljava/math/BigInteger;", "GetGetQHandler")]
		public virtual global::Java.Math.BigInteger? GetQ ()
		{
			// Same pattern as GetP, for the second prime.
			const string __id = "getQ.()Ljava/math/BigInteger;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Math.BigInteger> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Java enters here when getDP is called on an object whose managed type is registered;
		/// native__this is the Java object receiving the call.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
		static IntPtr n_GetDP (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the caller owns this reference; GetObject finds the existing
			// peer or wraps the object, and the "!" asserts that a peer exists.
			global::Org.Spongycastle.Crypto.Params.RSAPrivateCrtKeyParameters __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Crypto.Params.RSAPrivateCrtKeyParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls the virtual DP, so a managed override supplies the value; the result is turned
			// into a new local reference for Java, and null becomes a zero handle.
			return JNIEnv.ToLocalJniHandle (__this.DP);
		}
		/// <summary>
		/// Holds the delegate once it is built, so later lookups reuse it.
		/// </summary>
		static Delegate? cb_getDP;
#pragma warning disable 0169
		/// <summary>
		/// Warning 0169 is silenced because this factory is referred to only by name, in the
		/// Register attribute string.
		/// </summary>
		static Delegate GetGetDPHandler ()
		{
			// Lazy creation with no lock; CreateDelegate wraps n_GetDP so it can be called through
			// JNI.
			if (cb_getDP == null)
				cb_getDP = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDP);
			return cb_getDP;
		}
#pragma warning restore 0169

		/// <summary>
		/// Java-side entry point for getDQ, the same as n_GetDP.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
		static IntPtr n_GetDQ (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Crypto.Params.RSAPrivateCrtKeyParameters __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Crypto.Params.RSAPrivateCrtKeyParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.DQ);
		}
		/// <summary>
		/// Holds the GetGetDQHandler delegate once built.
		/// </summary>
		static Delegate? cb_getDQ;
#pragma warning disable 0169
		static Delegate GetGetDQHandler ()
		{
			// Lazily wraps n_GetDQ once.
			if (cb_getDQ == null)
				cb_getDQ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDQ);
			return cb_getDQ;
		}
#pragma warning restore 0169

		/// <summary>
		/// Java-side entry point for getPublicExponent.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
		static IntPtr n_GetPublicExponent (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Crypto.Params.RSAPrivateCrtKeyParameters __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Crypto.Params.RSAPrivateCrtKeyParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.PublicExponent);
		}
		/// <summary>
		/// Holds the GetGetPublicExponentHandler delegate once built.
		/// </summary>
		static Delegate? cb_getPublicExponent;
#pragma warning disable 0169
		static Delegate GetGetPublicExponentHandler ()
		{
			// Lazily wraps n_GetPublicExponent once.
			if (cb_getPublicExponent == null)
				cb_getPublicExponent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPublicExponent);
			return cb_getPublicExponent;
		}
#pragma warning restore 0169

		/// <summary>
		/// Java-side entry point for getQInv.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
		static IntPtr n_GetQInv (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Crypto.Params.RSAPrivateCrtKeyParameters __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Crypto.Params.RSAPrivateCrtKeyParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.QInv);
		}
		/// <summary>
		/// Holds the GetGetQInvHandler delegate once built.
		/// </summary>
		static Delegate? cb_getQInv;
#pragma warning disable 0169
		static Delegate GetGetQInvHandler ()
		{
			// Lazily wraps n_GetQInv once.
			if (cb_getQInv == null)
				cb_getQInv = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetQInv);
			return cb_getQInv;
		}
#pragma warning restore 0169

		/// <summary>
		/// Java-side entry point for getP; it calls the virtual GetP method rather than a property.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
		static IntPtr n_GetP (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Crypto.Params.RSAPrivateCrtKeyParameters __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Crypto.Params.RSAPrivateCrtKeyParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GetP ());
		}
		/// <summary>
		/// Holds the GetGetPHandler delegate once built.
		/// </summary>
		static Delegate? cb_getP;
#pragma warning disable 0169
		static Delegate GetGetPHandler ()
		{
			// Lazily wraps n_GetP once.
			if (cb_getP == null)
				cb_getP = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetP);
			return cb_getP;
		}
#pragma warning restore 0169

		/// <summary>
		/// Java-side entry point for getQ.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
		static IntPtr n_GetQ (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Crypto.Params.RSAPrivateCrtKeyParameters __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Crypto.Params.RSAPrivateCrtKeyParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GetQ ());
		}
		/// <summary>
		/// Holds the GetGetQHandler delegate once built.
		/// </summary>
		static Delegate? cb_getQ;
#pragma warning disable 0169
		static Delegate GetGetQHandler ()
		{
			// Lazily wraps n_GetQ once.
			if (cb_getQ == null)
				cb_getQ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetQ);
			return cb_getQ;
		}
#pragma warning restore 0169

		/// <summary>
		/// The member table for the Java class with this JNI name. Every getter, the constructor,
		/// class_ref and both threshold properties depend on it, so the name must match the Java
		/// class exactly.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("org/spongycastle/crypto/params/RSAPrivateCrtKeyParameters", typeof (RSAPrivateCrtKeyParameters));
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this peer takes over the reference.
		/// </summary>
		protected RSAPrivateCrtKeyParameters (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// <para>Construct the private CRT parameters.</para>
		/// </summary>
		/// <java-name>
		/// &lt;init&gt;
		/// </java-name>
		[Register (".ctor", "(Ljava/math/BigInteger;Ljava/math/BigInteger;Ljava/math/BigInteger;Ljava/math/BigInteger;Ljava/math/BigInteger;Ljava/math/BigInteger;Ljava/math/BigInteger;Ljava/math/BigInteger;)V", "")]
		public unsafe RSAPrivateCrtKeyParameters (global::Java.Math.BigInteger? modulus, global::Java.Math.BigInteger? publicExponent, global::Java.Math.BigInteger? privateExponent, global::Java.Math.BigInteger? p, global::Java.Math.BigInteger? q, global::Java.Math.BigInteger? dP, global::Java.Math.BigInteger? dQ, global::Java.Math.BigInteger? qInv) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Signature of eight BigInteger parameters with a void return; the array below must
			// follow this order.
			const string __id = "(Ljava/math/BigInteger;Ljava/math/BigInteger;Ljava/math/BigInteger;Ljava/math/BigInteger;Ljava/math/BigInteger;Ljava/math/BigInteger;Ljava/math/BigInteger;Ljava/math/BigInteger;)V";
			// A nonzero handle means the Java object already exists, for example when Java created
			// it and this peer is being attached; returning here avoids creating a second one.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Eight argument slots on the stack, in signature order: modulus, publicExponent,
				// privateExponent, p, q, dP, dQ, qInv.
				JniArgumentValue* __args = stackalloc JniArgumentValue [8];
				// A null argument is passed as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((modulus == null) ? IntPtr.Zero : ((global::Java.Lang.Object) modulus).Handle);
				__args [1] = new JniArgumentValue ((publicExponent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) publicExponent).Handle);
				__args [2] = new JniArgumentValue ((privateExponent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) privateExponent).Handle);
				__args [3] = new JniArgumentValue ((p == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p).Handle);
				__args [4] = new JniArgumentValue ((q == null) ? IntPtr.Zero : ((global::Java.Lang.Object) q).Handle);
				__args [5] = new JniArgumentValue ((dP == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dP).Handle);
				__args [6] = new JniArgumentValue ((dQ == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dQ).Handle);
				__args [7] = new JniArgumentValue ((qInv == null) ? IntPtr.Zero : ((global::Java.Lang.Object) qInv).Handle);
				// Passing the runtime type lets a managed subclass be created as its own Java
				// class rather than this base Java class.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// The handle is set before construction finishes, so Java callbacks made while the
				// object is being built can find this peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction; for a managed subclass, the Java constructor runs here.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Only raw handles were copied into the argument array, so each wrapper is kept
				// alive until the JNI calls return; otherwise its reference could be released
				// mid-call.
				global::System.GC.KeepAlive (modulus);
				global::System.GC.KeepAlive (publicExponent);
				global::System.GC.KeepAlive (privateExponent);
				global::System.GC.KeepAlive (p);
				global::System.GC.KeepAlive (q);
				global::System.GC.KeepAlive (dP);
				global::System.GC.KeepAlive (dQ);
				global::System.GC.KeepAlive (qInv);
			}
		}

	}
}

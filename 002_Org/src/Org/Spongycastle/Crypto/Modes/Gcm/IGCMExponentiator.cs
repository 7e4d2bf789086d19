/*
 * Declares the .NET view of a Java GCM exponentiator. Init sets the value to work from, and
 * ExponentiateX uses it, so Init is called first.
 */
namespace Org.Spongycastle.Crypto.Modes.Gcm
{
	[global::Android.Runtime.Register ("org/spongycastle/crypto/modes/gcm/GCMExponentiator", "", "Org.Spongycastle.Crypto.Modes.Gcm.IGCMExponentiatorInvoker")]
	public interface IGCMExponentiator : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// Descriptor (J[B)V means a Java long then a byte array, with void return, so the only way
		/// to hand back a result is by writing into p1.
		/// </summary>
		[global::Android.Runtime.Register ("exponentiateX", "(J[B)V", "GetExponentiateX_JarrayBHandler:Org.Spongycastle.Crypto.Modes.Gcm.IGCMExponentiatorInvoker, MQTTSNGateway.Android")]
		void ExponentiateX (long p0, byte[] p1);

		/// <summary>
		/// Descriptor ([B)V takes one byte array and returns nothing.
		/// </summary>
		[global::Android.Runtime.Register ("init", "([B)V", "GetInit_arrayBHandler:Org.Spongycastle.Crypto.Modes.Gcm.IGCMExponentiatorInvoker, MQTTSNGateway.Android")]
		void Init (byte[] p0);
	}
}

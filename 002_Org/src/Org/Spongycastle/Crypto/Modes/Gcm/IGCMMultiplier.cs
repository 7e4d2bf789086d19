/*
 * Declares the .NET view of a Java GCM multiplier: Init takes a byte array first, and MultiplyH
 * then works on the blocks passed to it.
 */
namespace Org.Spongycastle.Crypto.Modes.Gcm
{
	[global::Android.Runtime.Register ("org/spongycastle/crypto/modes/gcm/GCMMultiplier", "", "Org.Spongycastle.Crypto.Modes.Gcm.IGCMMultiplierInvoker")]
	public interface IGCMMultiplier : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		[global::Android.Runtime.Register ("init", "([B)V", "GetInit_arrayBHandler:Org.Spongycastle.Crypto.Modes.Gcm.IGCMMultiplierInvoker, MQTTSNGateway.Android")]
		void Init (byte[] p0);

		/// <summary>
		/// Descriptor ([B)V returns void, so the product can only come back by overwriting the
		/// contents of p0.
		/// </summary>
		[global::Android.Runtime.Register ("multiplyH", "([B)V", "GetMultiplyH_arrayBHandler:Org.Spongycastle.Crypto.Modes.Gcm.IGCMMultiplierInvoker, MQTTSNGateway.Android")]
		void MultiplyH (byte[] p0);
	}
}

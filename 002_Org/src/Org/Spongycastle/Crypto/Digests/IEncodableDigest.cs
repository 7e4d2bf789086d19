/*
 * Declares a Java digest that can export its internal state as bytes; GetEncodedState crosses to
 * the Java peer and returns that state.
 */
namespace Org.Spongycastle.Crypto.Digests
{
	[global::Android.Runtime.Register ("org/spongycastle/crypto/digests/EncodableDigest", "", "Org.Spongycastle.Crypto.Digests.IEncodableDigestInvoker")]
	public interface IEncodableDigest : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// Descriptor ()[B takes no arguments and returns a Java byte array, surfaced here as
		/// byte[].
		/// </summary>
		[global::Android.Runtime.Register ("getEncodedState", "()[B", "GetGetEncodedStateHandler:Org.Spongycastle.Crypto.Digests.IEncodableDigestInvoker, MQTTSNGateway.Android")]
		byte[] GetEncodedState ();
	}
}

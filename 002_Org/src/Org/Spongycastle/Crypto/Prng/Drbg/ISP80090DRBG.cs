/*
 * Declares the .NET view of a Java deterministic random bit generator: Generate draws output,
 * Reseed adds new seed bytes, and BlockSize reports its block size.
 */
namespace Org.Spongycastle.Crypto.Prng.Drbg
{
	[global::Android.Runtime.Register ("org/spongycastle/crypto/prng/drbg/SP80090DRBG", "", "Org.Spongycastle.Crypto.Prng.Drbg.ISP80090DRBGInvoker")]
	public interface ISP80090DRBG : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		int BlockSize {
			[global::Android.Runtime.Register ("getBlockSize", "()I", "GetGetBlockSizeHandler:Org.Spongycastle.Crypto.Prng.Drbg.ISP80090DRBGInvoker, MQTTSNGateway.Android")]
			get;
		}

		[global::Android.Runtime.Register ("generate", "([B[BZ)I", "GetGenerate_arrayBarrayBZHandler:Org.Spongycastle.Crypto.Prng.Drbg.ISP80090DRBGInvoker, MQTTSNGateway.Android")]
		int Generate (byte[] p0, byte[] p1, bool p2);

		/// <summary>
		/// Descriptor ([B)V takes one byte array of seed material and returns nothing.
		/// </summary>
		[global::Android.Runtime.Register ("reseed", "([B)V", "GetReseed_arrayBHandler:Org.Spongycastle.Crypto.Prng.Drbg.ISP80090DRBGInvoker, MQTTSNGateway.Android")]
		void Reseed (byte[] p0);
	}
}

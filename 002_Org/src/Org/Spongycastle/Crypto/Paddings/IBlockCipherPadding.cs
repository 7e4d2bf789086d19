/*
 * Declares the .NET view of a Java block-cipher padding scheme. Init receives a random source,
 * AddPadding fills a block before encryption, and PadCount reads back the padding length after
 * decryption. PaddingName reports the scheme's name as a string.
 */
namespace Org.Spongycastle.Crypto.Paddings
{
	[global::Android.Runtime.Register ("org/spongycastle/crypto/paddings/BlockCipherPadding", "", "Org.Spongycastle.Crypto.Paddings.IBlockCipherPaddingInvoker")]
	public interface IBlockCipherPadding : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		string PaddingName {
			// Descriptor ()Ljava/lang/String; returns a Java String, converted to a .NET string.
			[global::Android.Runtime.Register ("getPaddingName", "()Ljava/lang/String;", "GetGetPaddingNameHandler:Org.Spongycastle.Crypto.Paddings.IBlockCipherPaddingInvoker, MQTTSNGateway.Android")]
			get;
		}

		[global::Android.Runtime.Register ("addPadding", "([BI)I", "GetAddPadding_arrayBIHandler:Org.Spongycastle.Crypto.Paddings.IBlockCipherPaddingInvoker, MQTTSNGateway.Android")]
		int AddPadding (byte[] p0, int p1);

		/// <summary>
		/// Descriptor (Ljava/security/SecureRandom;)V takes the Java SecureRandom wrapper, not a
		/// .NET random source.
		/// </summary>
		[global::Android.Runtime.Register ("init", "(Ljava/security/SecureRandom;)V", "GetInit_Ljava_security_SecureRandom_Handler:Org.Spongycastle.Crypto.Paddings.IBlockCipherPaddingInvoker, MQTTSNGateway.Android")]
		void Init (global::Java.Security.SecureRandom p0);

		[global::Android.Runtime.Register ("padCount", "([B)I", "GetPadCount_arrayBHandler:Org.Spongycastle.Crypto.Paddings.IBlockCipherPaddingInvoker, MQTTSNGateway.Android")]
		int PadCount (byte[] p0);
	}
}

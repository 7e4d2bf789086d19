/*
 * Declares the .NET view of a Java source of the per-signature value k used in DSA-style signing.
 * One of two Init overloads sets it up and NextK then yields values. IsDeterministic tells which
 * Init applies: the overload taking a byte array for a deterministic calculator, or the one taking
 * SecureRandom for a random one.
 */
namespace Org.Spongycastle.Crypto.Signers
{
	[global::Android.Runtime.Register ("org/spongycastle/crypto/signers/DSAKCalculator", "", "Org.Spongycastle.Crypto.Signers.IDSAKCalculatorInvoker")]
	public interface IDSAKCalculator : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		bool IsDeterministic {
			// Descriptor ()Z returns a Java boolean; it selects which Init overload a caller
			// should use.
			[global::Android.Runtime.Register ("isDeterministic", "()Z", "GetIsDeterministicHandler:Org.Spongycastle.Crypto.Signers.IDSAKCalculatorInvoker, MQTTSNGateway.Android")]
			get;
		}

		/// <summary>
		/// Descriptor (Ljava/math/BigInteger;Ljava/math/BigInteger;[B)V takes two big integers and
		/// a byte array, the inputs a deterministic calculator derives k from.
		/// </summary>
		[global::Android.Runtime.Register ("init", "(Ljava/math/BigInteger;Ljava/math/BigInteger;[B)V", "GetInit_Ljava_math_BigInteger_Ljava_math_BigInteger_arrayBHandler:Org.Spongycastle.Crypto.Signers.IDSAKCalculatorInvoker, MQTTSNGateway.Android")]
		void Init (global::Java.Math.BigInteger p0, global::Java.Math.BigInteger p1, byte[] p2);

		/// <summary>
		/// This overload replaces the second big integer and the bytes with a SecureRandom, so it
		/// suits a calculator that draws k at random.
		/// </summary>
		[global::Android.Runtime.Register ("init", "(Ljava/math/BigInteger;Ljava/security/SecureRandom;)V", "GetInit_Ljava_math_BigInteger_Ljava_security_SecureRandom_Handler:Org.Spongycastle.Crypto.Signers.IDSAKCalculatorInvoker, MQTTSNGateway.Android")]
		void Init (global::Java.Math.BigInteger p0, global::Java.Security.SecureRandom p1);

		/// <summary>
		/// Returns a Java BigInteger wrapper; it depends on a prior Init call to set the calculator
		/// up.
		/// </summary>
		[global::Android.Runtime.Register ("nextK", "()Ljava/math/BigInteger;", "GetNextKHandler:Org.Spongycastle.Crypto.Signers.IDSAKCalculatorInvoker, MQTTSNGateway.Android")]
		global::Java.Math.BigInteger NextK ();
	}
}

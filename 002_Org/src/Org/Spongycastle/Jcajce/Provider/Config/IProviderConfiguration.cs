/*
 * Declares the .NET view of a Java provider configuration that reports curve settings and DH
 * defaults. Each member is a read-only query answered by the Java peer.
 */
namespace Org.Spongycastle.Jcajce.Provider.Config
{
	[global::Android.Runtime.Register ("org/spongycastle/jcajce/provider/config/ProviderConfiguration", "", "Org.Spongycastle.Jcajce.Provider.Config.IProviderConfigurationInvoker")]
	public interface IProviderConfiguration : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// The Java getter returns a java.util.Set, which is exposed here as a non-generic
		/// ICollection, so element types are not checked at compile time.
		/// </summary>
		global::System.Collections.ICollection AcceptableNamedCurves {
			[global::Android.Runtime.Register ("getAcceptableNamedCurves", "()Ljava/util/Set;", "GetGetAcceptableNamedCurvesHandler:Org.Spongycastle.Jcajce.Provider.Config.IProviderConfigurationInvoker, MQTTSNGateway.Android")]
			get;
		}
		/// <summary>
		/// The Java getter returns a java.util.Map, exposed as a non-generic IDictionary with
		/// untyped keys and values.
		/// </summary>
		global::System.Collections.IDictionary AdditionalECParameters {
			[global::Android.Runtime.Register ("getAdditionalECParameters", "()Ljava/util/Map;", "GetGetAdditionalECParametersHandler:Org.Spongycastle.Jcajce.Provider.Config.IProviderConfigurationInvoker, MQTTSNGateway.Android")]
			get;
		}
		/// <summary>
		/// Returns the library's own ECParameterSpec type from its jce.spec package, not the
		/// standard Java one.
		/// </summary>
		global::Org.Spongycastle.Jce.Spec.ECParameterSpec EcImplicitlyCa {
			[global::Android.Runtime.Register ("getEcImplicitlyCa", "()Lorg/spongycastle/jce/spec/ECParameterSpec;", "GetGetEcImplicitlyCaHandler:Org.Spongycastle.Jcajce.Provider.Config.IProviderConfigurationInvoker, MQTTSNGateway.Android")]
			get;
		}

		/// <summary>
		/// Descriptor (I)Ljavax/crypto/spec/DHParameterSpec; takes one Java int and returns the
		/// standard DHParameterSpec wrapper.
		/// </summary>
		[global::Android.Runtime.Register ("getDHDefaultParameters", "(I)Ljavax/crypto/spec/DHParameterSpec;", "GetGetDHDefaultParameters_IHandler:Org.Spongycastle.Jcajce.Provider.Config.IProviderConfigurationInvoker, MQTTSNGateway.Android")]
		global::Javax.Crypto.Spec.DHParameterSpec GetDHDefaultParameters (int p0);
	}
}

/*
 * Declares the .NET view of a Java string filter with two entry points: one for general text and
 * one for URLs, each returning the filtered string.
 */
namespace Org.Spongycastle.I18n.Filter
{
	[global::Android.Runtime.Register ("org/spongycastle/i18n/filter/Filter", "", "Org.Spongycastle.I18n.Filter.IFilterInvoker")]
	public interface IFilter : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// Descriptor (Ljava/lang/String;)Ljava/lang/String; takes and returns one string,
		/// converted across the Java boundary.
		/// </summary>
		[global::Android.Runtime.Register ("doFilter", "(Ljava/lang/String;)Ljava/lang/String;", "GetDoFilter_Ljava_lang_String_Handler:Org.Spongycastle.I18n.Filter.IFilterInvoker, MQTTSNGateway.Android")]
		string DoFilter (string p0);

		/// <summary>
		/// Same signature as DoFilter, but it maps to the separate Java method doFilterUrl.
		/// </summary>
		[global::Android.Runtime.Register ("doFilterUrl", "(Ljava/lang/String;)Ljava/lang/String;", "GetDoFilterUrl_Ljava_lang_String_Handler:Org.Spongycastle.I18n.Filter.IFilterInvoker, MQTTSNGateway.Android")]
		string DoFilterUrl (string p0);
	}
}

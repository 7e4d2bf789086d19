using System;
using Android.Runtime;

namespace Org.Spongycastle.Jce.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.jce.interfaces']/interface[@name='ECPointEncoder']"
	[Register ("org/spongycastle/jce/interfaces/ECPointEncoder", "", "Org.Spongycastle.Jce.Interfaces.IECPointEncoderInvoker")]
	public interface IECPointEncoder : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.jce.interfaces']/interface[@name='ECPointEncoder']/method[@name='setPointFormat' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setPointFormat", "(Ljava/lang/String;)V", "GetSetPointFormat_Ljava_lang_String_Handler:Org.Spongycastle.Jce.Interfaces.IECPointEncoderInvoker, MQTTSNGateway.Android")]
		void SetPointFormat (string p0);
	}
}

/*
 * Exposes the Java interface org/spongycastle/jce/exception/ExtException to C#, so a Java
 * exception object that carries a wrapped cause can be read through the Cause property.
 */
using System;
using Android.Runtime;

namespace Org.Spongycastle.Jce.Exception
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.jce.exception']/interface[@name='ExtException']"
	[Register ("org/spongycastle/jce/exception/ExtException", "", "Org.Spongycastle.Jce.Exception.IExtExceptionInvoker")]
	public interface IExtException : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.jce.exception']/interface[@name='ExtException']/method[@name='getCause' and count(parameter)=0]"
		global::Java.Lang.Throwable Cause {
			// Maps the getter onto Java getCause, whose JNI signature ()Ljava/lang/Throwable;
			// takes no arguments and returns a Throwable. The third Register argument names the
			// handler on the invoker class in the MQTTSNGateway.Android assembly.
			[Register ("getCause", "()Ljava/lang/Throwable;", "GetGetCauseHandler:Org.Spongycastle.Jce.Exception.IExtExceptionInvoker, MQTTSNGateway.Android")]
			get;
		}
	}
}

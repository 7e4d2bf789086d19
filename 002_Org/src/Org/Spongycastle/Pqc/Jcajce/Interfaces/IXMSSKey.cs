/*
 * Exposes two settings of an XMSS key: the tree height as an int and the tree digest as a string.
 * Both are read-only and each maps to a no-argument Java getter.
 */
using System;
using Android.Runtime;

namespace Org.Spongycastle.Pqc.Jcajce.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.pqc.jcajce.interfaces']/interface[@name='XMSSKey']"
	[Register ("org/spongycastle/pqc/jcajce/interfaces/XMSSKey", "", "Org.Spongycastle.Pqc.Jcajce.Interfaces.IXMSSKeyInvoker")]
	public interface IXMSSKey : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pqc.jcajce.interfaces']/interface[@name='XMSSKey']/method[@name='getHeight' and count(parameter)=0]"
		int Height {
			[Register ("getHeight", "()I", "GetGetHeightHandler:Org.Spongycastle.Pqc.Jcajce.Interfaces.IXMSSKeyInvoker, MQTTSNGateway.Android")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pqc.jcajce.interfaces']/interface[@name='XMSSKey']/method[@name='getTreeDigest' and count(parameter)=0]"
		string TreeDigest {
			// Bound to getTreeDigest, which returns a java.lang.String marshalled to a C# string;
			// the text is whatever the Java key reports.
			[Register ("getTreeDigest", "()Ljava/lang/String;", "GetGetTreeDigestHandler:Org.Spongycastle.Pqc.Jcajce.Interfaces.IXMSSKeyInvoker, MQTTSNGateway.Android")]
			get;
		}
	}
}

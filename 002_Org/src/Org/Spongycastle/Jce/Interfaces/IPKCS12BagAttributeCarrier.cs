/*
 * Lets a Java object carry PKCS#12 bag attributes. Each attribute is keyed by an ASN.1 object
 * identifier and holds an ASN.1 encodable value. SetBagAttribute stores a value under an
 * ASN1ObjectIdentifier, and GetBagAttribute reads a value back by identifier. BagAttributeKeys
 * enumerates the identifiers the object reports. What the getter returns for an absent identifier,
 * and whether setting an existing identifier replaces its value, are decided by the Java
 * implementation, not by this interface.
 */
using System;
using Android.Runtime;
using Java.Util;
using Org.Spongycastle.Asn1;

namespace Org.Spongycastle.Jce.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.jce.interfaces']/interface[@name='PKCS12BagAttributeCarrier']"
	[Register ("org/spongycastle/jce/interfaces/PKCS12BagAttributeCarrier", "", "Org.Spongycastle.Jce.Interfaces.IPKCS12BagAttributeCarrierInvoker")]
	public interface IPKCS12BagAttributeCarrier : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.jce.interfaces']/interface[@name='PKCS12BagAttributeCarrier']/method[@name='getBagAttributeKeys' and count(parameter)=0]"
		global::Java.Util.IEnumeration BagAttributeKeys {
			// Maps to getBagAttributeKeys with signature ()Ljava/util/Enumeration;. Items
			// therefore come back as untyped Java objects through the IEnumeration wrapper and
			// must be converted before use as identifiers.
			[Register ("getBagAttributeKeys", "()Ljava/util/Enumeration;", "GetGetBagAttributeKeysHandler:Org.Spongycastle.Jce.Interfaces.IPKCS12BagAttributeCarrierInvoker, MQTTSNGateway.Android")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.jce.interfaces']/interface[@name='PKCS12BagAttributeCarrier']/method[@name='getBagAttribute' and count(parameter)=1 and parameter[1][@type='org.spongycastle.asn1.ASN1ObjectIdentifier']]"
		[Register ("getBagAttribute", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;)Lorg/spongycastle/asn1/ASN1Encodable;", "GetGetBagAttribute_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Handler:Org.Spongycastle.Jce.Interfaces.IPKCS12BagAttributeCarrierInvoker, MQTTSNGateway.Android")]
		global::Org.Spongycastle.Asn1.IASN1Encodable GetBagAttribute (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.jce.interfaces']/interface[@name='PKCS12BagAttributeCarrier']/method[@name='setBagAttribute' and count(parameter)=2 and parameter[1][@type='org.spongycastle.asn1.ASN1ObjectIdentifier'] and parameter[2][@type='org.spongycastle.asn1.ASN1Encodable']]"
		[Register ("setBagAttribute", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Lorg/spongycastle/asn1/ASN1Encodable;)V", "GetSetBagAttribute_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_asn1_ASN1Encodable_Handler:Org.Spongycastle.Jce.Interfaces.IPKCS12BagAttributeCarrierInvoker, MQTTSNGateway.Android")]
		void SetBagAttribute (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier p0, global::Org.Spongycastle.Asn1.IASN1Encodable p1);
	}
}

using System;
using System.IO;
using System.Threading.Tasks;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using Utils.Common;
using Xunit;

namespace Security.Tests.Utils
{
    /// <summary>Makes test certificates: a key pair and a certificate signed by a given issuer.</summary>
    public static class TestCertificates
    {
        public static AsymmetricCipherKeyPair NewKeyPair()
        {
            var generator = new RsaKeyPairGenerator();
            generator.Init(new KeyGenerationParameters(new SecureRandom(), 2048));
            return generator.GenerateKeyPair();
        }

        public static X509Certificate Issue(string subject, AsymmetricKeyParameter subjectKey, X509Certificate issuer,
            AsymmetricKeyParameter issuerKey, bool ca, DateTime notBefore, DateTime notAfter)
        {
            var generator = new X509V3CertificateGenerator();
            generator.SetSerialNumber(BigInteger.ValueOf(DateTime.UtcNow.Ticks));
            generator.SetSubjectDN(new X509Name(subject));
            generator.SetIssuerDN(issuer?.SubjectDN ?? new X509Name(subject));
            generator.SetNotBefore(notBefore);
            generator.SetNotAfter(notAfter);
            generator.SetPublicKey(subjectKey);
            if (ca)
                generator.AddExtension(X509Extensions.BasicConstraints, true, new BasicConstraints(true));
            return generator.Generate(new Asn1SignatureFactory("SHA256WITHRSA", issuerKey));
        }

        public static string ToPem(object obj)
        {
            using var writer = new StringWriter();
            var pem = new PemWriter(writer);
            pem.WriteObject(obj);
            pem.Writer.Flush();
            return writer.ToString();
        }
    }

    public class CertificatesTests
    {
        private static readonly DateTime From = new DateTime(2025, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        private static readonly AsymmetricCipherKeyPair RootKey = TestCertificates.NewKeyPair();
        private static readonly AsymmetricCipherKeyPair LeafKey = TestCertificates.NewKeyPair();
        private static readonly X509Certificate Root = TestCertificates.Issue("CN=Test Root, O=Panel\\, Inc", RootKey.Public, null, RootKey.Private, true, From, From.AddYears(10));
        private static readonly X509Certificate Leaf = TestCertificates.Issue("CN=*.panel.test, O=Panel", LeafKey.Public, Root, RootKey.Private, false, From, From.AddYears(1));

        [Fact]
        public void AChainFromItsRootValidatesToItsEarliestExpiry()
        {
            Assert.Equal(From.AddYears(1), Certificates.ValidateCertificateChain(new[] { Root, Leaf }, From.AddMonths(1)));
            Assert.True(Root.IsSelfSignedCertificate());
            Assert.True(Root.IsCACertificate());
            Assert.False(Leaf.IsSelfSignedCertificate());
            Assert.False(Leaf.IsCACertificate());
            Assert.Equal("*.panel.test", Certificates.GetSubjectCommonName(Leaf));
            Assert.Equal("Panel, Inc", Root.SubjectDN.GetOrganization());
        }

        [Fact]
        public async Task AChainFailsUnderAnotherRootOutsideItsValidityOrOutOfOrder()
        {
            var otherKey = TestCertificates.NewKeyPair();
            var otherRoot = TestCertificates.Issue("CN=Test Root, O=Panel\\, Inc", otherKey.Public, null, otherKey.Private, true, From, From.AddYears(10));

            Assert.Null(Certificates.ValidateCertificateChain(new[] { otherRoot, Leaf }, From.AddMonths(1)));
            Assert.Null(Certificates.ValidateCertificateChain(new[] { Root, Leaf }, From.AddYears(2)));
            Assert.Null(Certificates.ValidateCertificateChain(new[] { Leaf, Root }, From.AddMonths(1)));
            Assert.Null(await Certificates.ValidateCertificateChainAsync(new[] { TestCertificates.ToPem(Root), string.Empty, TestCertificates.ToPem(Leaf) }, From.AddMonths(1)));
            Assert.Equal(From.AddYears(1), await Certificates.ValidateCertificateChainAsync(new[] { TestCertificates.ToPem(Root), TestCertificates.ToPem(Leaf) }, From.AddMonths(1)));
        }

        [Fact]
        public async Task ACsrIsSignedByItsKeyAndTheIssuedCertificateIsCheckedAgainstIt()
        {
            var (publicKey, privateKey) = AsymmetricCrypto.GenerateRsaKeyPair();

            var csrPem = await Certificates.GenerateCsrAsync(privateKey, publicKey, "gw-1", "gw-1", "household-7", "panelist-3");

            var csr = (Pkcs10CertificationRequest)new PemReader(new StringReader(csrPem)).ReadObject();
            Assert.True(csr.Verify());
            var subject = csr.GetCertificationRequestInfo().Subject;
            Assert.Equal("household-7", subject.GetOrganization());
            Assert.Equal("gw-1", subject.GetValueList(X509Name.CN)[0]);

            var issued = TestCertificates.Issue(subject.ToString(), csr.GetPublicKey(), Root, RootKey.Private, false, From, From.AddYears(1));
            Assert.True(await Certificates.IsCertificateIssuedForKeyAsync(TestCertificates.ToPem(issued), publicKey));
            Assert.False(await Certificates.IsCertificateIssuedForKeyAsync(TestCertificates.ToPem(Leaf), publicKey));
        }
    }
}

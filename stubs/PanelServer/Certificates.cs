// Stand-in of the panel study's backend: the certificate authority of the meter gateway. A root
// and an intermediate CA are made when the server starts; client certificates are issued by the
// intermediate from the CSR the app sends.
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using Org.BouncyCastle.X509.Extension;

namespace PanelServer
{
    public sealed class CertificateAuthority
    {
        public const int ClientDays = 365, RenewDaysWindow = 30;

        private sealed record Ca(AsymmetricCipherKeyPair Keys, X509Certificate Certificate, string Pem);

        private readonly SecureRandom random = new();
        private readonly Task<(Ca root, Ca intermediate)> cas;

        public CertificateAuthority() => cas = Task.Run(() =>
        {
            var root = MakeCa("Panel Stand-in Root CA", null, 1);
            return (root, MakeCa("Panel Stand-in Intermediate CA", root, 0));
        });

        public async Task<(string root, string intermediate)> ChainAsync()
        {
            var (root, intermediate) = await cas;
            return (root.Pem, intermediate.Pem);
        }

        private AsymmetricCipherKeyPair NewKeys()
        {
            var generator = new RsaKeyPairGenerator();
            generator.Init(new KeyGenerationParameters(random, 2048));
            return generator.GenerateKeyPair();
        }

        private X509V3CertificateGenerator Template(X509Name subject, X509Certificate issuer, AsymmetricKeyParameter publicKey, int days)
        {
            var g = new X509V3CertificateGenerator();
            g.AddExtension(X509Extensions.SubjectKeyIdentifier, false, new SubjectKeyIdentifierStructure(publicKey));
            g.AddExtension(X509Extensions.AuthorityKeyIdentifier, false,
                issuer == null ? new AuthorityKeyIdentifierStructure(publicKey) : new AuthorityKeyIdentifierStructure(issuer));
            g.SetSerialNumber(new BigInteger(63, random).Add(BigInteger.One));
            g.SetSubjectDN(subject);
            g.SetIssuerDN(issuer?.SubjectDN ?? subject);
            g.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            g.SetNotAfter(DateTime.UtcNow.AddDays(days));
            g.SetPublicKey(publicKey);
            return g;
        }

        private Ca MakeCa(string commonName, Ca issuer, int pathLength)
        {
            var keys = NewKeys();
            var subject = new X509Name($"CN={commonName},O=Panel Study Stand-in");
            var g = Template(subject, issuer?.Certificate, keys.Public, 3650);
            g.AddExtension(X509Extensions.BasicConstraints, true, new BasicConstraints(pathLength));
            g.AddExtension(X509Extensions.KeyUsage, true, new KeyUsage(KeyUsage.KeyCertSign | KeyUsage.CrlSign));
            var cert = g.Generate(new Asn1SignatureFactory("SHA256WITHRSA", (issuer?.Keys ?? keys).Private, random));
            return new Ca(keys, cert, ToPem(cert));
        }

        public static Pkcs10CertificationRequest ParseCsr(string pem)
        {
            try
            {
                using var reader = new StringReader(pem ?? "");
                return new PemReader(reader).ReadObject() as Pkcs10CertificationRequest;
            }
            catch (Exception e) when (e is IOException or InvalidCastException or ArgumentException) { return null; }
        }

        /// <summary>A subject field of a CSR (CN, UID, O, OU), or null.</summary>
        public static string Field(Pkcs10CertificationRequest csr, DerObjectIdentifier oid) =>
            csr.GetCertificationRequestInfo().Subject.GetValueList(oid).Cast<object>().FirstOrDefault()?.ToString();

        /// <summary>A client certificate for the CSR's subject and key, issued by the intermediate CA.</summary>
        public async Task<string> SignAsync(Pkcs10CertificationRequest csr)
        {
            var (_, intermediate) = await cas;
            var g = Template(csr.GetCertificationRequestInfo().Subject, intermediate.Certificate, csr.GetPublicKey(), ClientDays);
            g.AddExtension(X509Extensions.BasicConstraints, true, new BasicConstraints(false));
            g.AddExtension(X509Extensions.KeyUsage, true, new KeyUsage(KeyUsage.DigitalSignature | KeyUsage.KeyEncipherment));
            g.AddExtension(X509Extensions.ExtendedKeyUsage, false, new ExtendedKeyUsage(KeyPurposeID.IdKPClientAuth));
            return ToPem(g.Generate(new Asn1SignatureFactory("SHA256WITHRSA", intermediate.Keys.Private, random)));
        }

        private static string ToPem(object o)
        {
            using var writer = new StringWriter();
            var pem = new PemWriter(writer);
            pem.WriteObject(o);
            pem.Writer.Flush();
            return writer.ToString();
        }
    }
}

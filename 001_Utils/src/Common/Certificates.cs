using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.X509;

namespace Utils.Common
{
    /// <summary>
    /// X.509 certificate helpers on BouncyCastle: PEM parsing, subject fields, chain validation and
    /// certificate requests. Chains are given root first, each certificate issued by the one before.
    /// </summary>
    public static class Certificates
    {
        public static X509Certificate FromPemString(string pem)
        {
            if (string.IsNullOrEmpty(pem))
                return null;
            using (var reader = new StringReader(pem))
                return new PemReader(reader).ReadObject() as X509Certificate;
        }

        public static string GetSubjectCommonName(X509Certificate certificate) =>
            certificate.SubjectDN.GetValueList(X509Name.CN).Cast<string>().FirstOrDefault();

        public static string GetOrganization(this X509Name name) =>
            string.Join(",", name.GetValueList(X509Name.O).Cast<string>());

        public static bool IsSelfSignedCertificate(this X509Certificate certificate) =>
            certificate.IssuerDN.Equivalent(certificate.SubjectDN) && IsSignedBy(certificate, certificate);

        /// <summary>
        /// GetBasicConstraints gives -1 unless the basic constraints extension marks a CA.
        /// </summary>
        public static bool IsCACertificate(this X509Certificate certificate) =>
            certificate.GetBasicConstraints() >= 0;

        /// <summary>
        /// Null when the chain is empty or broken, or a certificate is not valid at the given time;
        /// otherwise the earliest expiry in the chain.
        /// </summary>
        public static DateTime? ValidateCertificateChain(IEnumerable<X509Certificate> chain, DateTime at)
        {
            var certificates = chain.ToList();
            if (certificates.Count == 0 || certificates.Any(c => c == null || !c.IsValid(at.ToUniversalTime())))
                return null;
            var root = certificates[0];
            if (root.IssuerDN.Equivalent(root.SubjectDN) && !IsSignedBy(root, root))
                return null;
            for (int i = 1; i < certificates.Count; i++)
            {
                if (!certificates[i].IssuerDN.Equivalent(certificates[i - 1].SubjectDN) ||
                    !IsSignedBy(certificates[i], certificates[i - 1]))
                    return null;
            }
            return certificates.Min(c => c.NotAfter);
        }

        public static async Task<DateTime?> ValidateCertificateChainAsync(IEnumerable<string> pemChain, DateTime at) =>
            await Task.Factory.StartNew(() => ValidateCertificateChain(pemChain.Select(FromPemString), at));

        /// <summary>
        /// A PKCS#10 request in PEM, signed with SHA-256/RSA by the private key, for the subject
        /// CN=commonName, UID=userId, O=organization, OU=organizationalUnit.
        /// </summary>
        public static async Task<string> GenerateCsrAsync(string privateKey, string publicKey, string commonName,
            string userId, string organization, string organizationalUnit)
        {
            var signingKey = await AsymmetricCrypto.DeserializePrivateKeyAsync(privateKey);
            var requestKey = await AsymmetricCrypto.DeserializePublicKeyAsync(publicKey);
            return await Task.Factory.StartNew(() =>
            {
                var subject = new X509Name(
                    new List<DerObjectIdentifier> { X509Name.CN, X509Name.UID, X509Name.O, X509Name.OU },
                    new List<string> { commonName, userId, organization, organizationalUnit });
                var request = new Pkcs10CertificationRequest(
                    new Asn1SignatureFactory("SHA256WITHRSA", signingKey), subject, requestKey, null);
                using (var writer = new StringWriter())
                {
                    var pemWriter = new PemWriter(writer);
                    pemWriter.WriteObject(request);
                    pemWriter.Writer.Flush();
                    return writer.ToString();
                }
            });
        }

        public static async Task<bool> IsCertificateIssuedForKeyAsync(string certificate, string publicKey)
        {
            var key = await AsymmetricCrypto.DeserializePublicKeyAsync(publicKey);
            var cert = FromPemString(certificate);
            return cert != null && cert.GetPublicKey().GetSha256Fingerprint() == key.GetSha256Fingerprint();
        }

        private static bool IsSignedBy(X509Certificate certificate, X509Certificate issuer)
        {
            try
            {
                certificate.Verify(issuer.GetPublicKey());
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}

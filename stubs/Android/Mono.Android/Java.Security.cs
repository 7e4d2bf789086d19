// Stand-in of Mono.Android's Java.Security and Java.Security.Cert bindings: keys, the engine
// classes the bindings name, the key store and X.509 certificates. A KeyStore of a type holds the
// certificates set into it, shared by every instance of that type; "AndroidCAStore" starts with
// this machine's trusted root certificates, each under a "system:" alias as on Android.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;
using Java.Interop;
using Java.Security.Cert;
using Java.Util;

namespace Java.Security
{
    public interface IKey : IJavaObject, IJavaPeerable
    {
    }

    public interface IPrivateKey : IKey
    {
    }

    public interface IPublicKey : IKey
    {
    }

    public interface IPrincipal : IJavaObject, IJavaPeerable
    {
        string Name { get; }
    }

    public class KeyStoreException : Java.Lang.Exception
    {
        public KeyStoreException(string msg) : base(msg)
        {
        }
    }

    public class KeyStore : Java.Lang.Object
    {
        private static readonly Dictionary<string, Dictionary<string, Certificate>> stores =
            new Dictionary<string, Dictionary<string, Certificate>>();

        private readonly Dictionary<string, Certificate> entries;
        private bool loaded;

        private KeyStore(Dictionary<string, Certificate> entries)
        {
            this.entries = entries;
        }

        public interface ILoadStoreParameter : IJavaObject, IJavaPeerable
        {
        }

        public static KeyStore GetInstance(string type)
        {
            lock (stores)
            {
                if (!stores.TryGetValue(type, out var entries))
                {
                    stores.Add(type, entries = new Dictionary<string, Certificate>());
                    if (type == "AndroidCAStore")
                    {
                        using var machineStore = new System.Security.Cryptography.X509Certificates.X509Store(
                            System.Security.Cryptography.X509Certificates.StoreName.Root,
                            System.Security.Cryptography.X509Certificates.StoreLocation.LocalMachine);
                        machineStore.Open(System.Security.Cryptography.X509Certificates.OpenFlags.ReadOnly);
                        foreach (var ca in machineStore.Certificates)
                            entries["system:" + ca.Thumbprint.ToLowerInvariant()] = new X509CertificateImpl(ca.RawData);
                    }
                }
                return new KeyStore(entries);
            }
        }

        public void Load(ILoadStoreParameter param)
        {
            loaded = true;
        }

        public IEnumeration Aliases()
        {
            lock (entries)
                return new AliasEnumeration(Entries().Keys.ToList());
        }

        public Certificate GetCertificate(string alias)
        {
            lock (entries)
                return Entries().TryGetValue(alias, out var certificate) ? certificate : null;
        }

        public void SetCertificateEntry(string alias, Certificate cert)
        {
            lock (entries)
                Entries()[alias] = cert;
        }

        /// <summary>As in Java, a store must be loaded before use.</summary>
        private Dictionary<string, Certificate> Entries() =>
            loaded ? entries : throw new KeyStoreException("Uninitialized keystore");

        private sealed class AliasEnumeration : Java.Lang.Object, IEnumeration
        {
            private readonly Queue<string> aliases;

            public AliasEnumeration(IEnumerable<string> aliases)
            {
                this.aliases = new Queue<string>(aliases);
            }

            public bool HasMoreElements => aliases.Count > 0;

            public Java.Lang.Object NextElement() => new Java.Lang.String(aliases.Dequeue());
        }
    }

    public abstract class AlgorithmParameterGenerator : Java.Lang.Object
    {
    }

    public class AlgorithmParameters : Java.Lang.Object
    {
    }

    public class KeyFactory : Java.Lang.Object
    {
    }

    public abstract class KeyPairGenerator : Java.Lang.Object
    {
    }

    public abstract class MessageDigest : Java.Lang.Object
    {
    }

    public class SecureRandom : Java.Lang.Object
    {
    }

    public abstract class Signature : Java.Lang.Object
    {
    }
}

namespace Java.Security.Cert
{
    public abstract class Certificate : Java.Lang.Object
    {
        public abstract byte[] GetEncoded();
    }

    public abstract class X509Certificate : Certificate
    {
        public abstract Java.Security.IPrincipal IssuerDN { get; }
    }

    public class CertificateEncodingException : Java.Lang.Exception
    {
        public CertificateEncodingException()
        {
        }
    }

    public class CertificateFactory : Java.Lang.Object
    {
        private CertificateFactory()
        {
        }

        public static CertificateFactory GetInstance(string type) =>
            type == "X.509" ? new CertificateFactory() : throw new CertificateException(type + " not found");

        public Certificate GenerateCertificate(System.IO.Stream inStream)
        {
            using var buffer = new System.IO.MemoryStream();
            inStream.CopyTo(buffer);
            return new X509CertificateImpl(buffer.ToArray());
        }
    }

    public class CertificateException : Java.Lang.Exception
    {
        public CertificateException(string msg) : base(msg)
        {
        }
    }

    /// <summary>A DER certificate; its issuer is named as Java does (RFC 2253, most specific first).</summary>
    internal sealed class X509CertificateImpl : X509Certificate
    {
        private readonly byte[] encoded;

        public X509CertificateImpl(byte[] encoded)
        {
            this.encoded = encoded;
            var issuer = System.Security.Cryptography.X509Certificates.X509CertificateLoader.LoadCertificate(encoded).IssuerName;
            IssuerDN = new Principal(string.Join(", ", issuer.EnumerateRelativeDistinguishedNames().Select(rdn =>
                $"{rdn.GetSingleElementType().FriendlyName ?? rdn.GetSingleElementType().Value}=" +
                System.Text.RegularExpressions.Regex.Replace(rdn.GetSingleElementValue() ?? string.Empty, @"[,+""\\<>;]", @"\$0"))));
        }

        public override Java.Security.IPrincipal IssuerDN { get; }

        public override byte[] GetEncoded() => (byte[])encoded.Clone();

        private sealed class Principal : Java.Lang.Object, Java.Security.IPrincipal
        {
            public Principal(string name) => Name = name;

            public string Name { get; }
        }
    }
}

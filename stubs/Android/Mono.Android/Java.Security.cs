// Stand-in of Mono.Android's Java.Security and Java.Security.Cert bindings: keys, the engine
// classes the bindings name, and the key store. With no Java VM there is no system store: a
// KeyStore of a type holds only the certificates set into it, shared by every instance of that type.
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
                    stores.Add(type, entries = new Dictionary<string, Certificate>());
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
    }
}

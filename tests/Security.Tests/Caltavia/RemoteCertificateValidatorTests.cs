using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Security;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using Android.OS;
using Caltavia.Android;
using Caltavia.Common;
using Java.Security;
using Org.BouncyCastle.Crypto;
using Security.Tests.Utils;
using Utils.Common;
using Xunit;
using BcCertificate = Org.BouncyCastle.X509.X509Certificate;

namespace Security.Tests.Caltavia
{
    public class RemoteCertificateValidatorTests
    {
        private static readonly DateTime From = DateTime.UtcNow.AddDays(-1);

        /// <summary>The app's trusted-CA helper, with the pinning map given as JSON.</summary>
        private sealed class TrustedCaHelper : AbstractTrustedCertificateAuthorityHelper
        {
            private readonly string map;

            public TrustedCaHelper(string map) : base(TestApp.Instance, TestApp.Instance.TraceLogDB) => this.map = map;

            public override void GetProtectedDomainMap(out nint jsonMap) => jsonMap = Marshal.StringToCoTaskMemUTF8(map);

            public override void FreeProtectedDomainMap(nint jsonMap) => Marshal.FreeCoTaskMem(jsonMap);
        }

        private sealed class EchoRecorder : IRemoteCertificateValidatorImpl
        {
            public List<string> Hosts { get; } = new List<string>();

            public Task PlaceSecurityEchoCallForAddress(string address, string host)
            {
                lock (Hosts)
                    Hosts.Add(host);
                return Task.CompletedTask;
            }
        }

        private static (BcCertificate root, AsymmetricKeyParameter key) NewRoot(string subject)
        {
            var keys = TestCertificates.NewKeyPair();
            return (TestCertificates.Issue(subject, keys.Public, null, keys.Private, true, From, From.AddYears(5)), keys.Private);
        }

        private static BcCertificate NewLeaf(string host, (BcCertificate root, AsymmetricKeyParameter key) issuer) =>
            TestCertificates.Issue("CN=" + host, TestCertificates.NewKeyPair().Public, issuer.root, issuer.key, false, From, From.AddYears(1));

        private static void TrustOnDevice(BcCertificate root)
        {
            var store = KeyStore.GetInstance("AndroidCAStore");
            store.Load(null);
            store.SetCertificateEntry("system:" + root.SerialNumber,
                Java.Security.Cert.CertificateFactory.GetInstance("X.509").GenerateCertificate(new MemoryStream(root.GetEncoded())));
        }

        private static bool Validate(string host, BcCertificate leaf, BcCertificate root, bool https = false)
        {
            var server = X509CertificateLoader.LoadCertificate(leaf.GetEncoded());
            using var chain = new X509Chain();
            chain.ChainPolicy.TrustMode = X509ChainTrustMode.CustomRootTrust;
            chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
            var serverRoot = X509CertificateLoader.LoadCertificate(root.GetEncoded());
            chain.ChainPolicy.CustomTrustStore.Add(serverRoot);
            // The TLS stack hands over the certificates the server sent, its own first.
            chain.ChainPolicy.ExtraStore.Add(server);
            chain.ChainPolicy.ExtraStore.Add(serverRoot);
            Assert.True(chain.Build(server));
            object sender = https ? System.Net.WebRequest.Create($"https://{host}/profile") : new WssWebRequest(host, new Uri($"wss://{host}/gateway"));
            return RemoteCertificateValidator.ValidateRemoteCertificateChain(sender, server, chain, SslPolicyErrors.None);
        }

        [Fact]
        public void APinnedHostNeedsItsPinnedRootAndAnyHostARootTheDeviceTrusts()
        {
            var pinned = NewRoot("CN=Pinning Root, O=Panel Pinning");
            var other = NewRoot("CN=Other Root, O=Other Authority");
            var unknown = NewRoot("CN=Unknown Root, O=Nobody Trusts");
            TrustOnDevice(pinned.root);
            TrustOnDevice(other.root);
            // Before the app hands over its CA provider, a host the system trusts is served.
            RemoteCertificateValidator.Instance.TrustedCaProvider = null;
            Assert.True(Validate("api.panel.test", NewLeaf("api.panel.test", other), other.root));
            var map = $"{{\"^pinned\\\\.panel\\\\.test$\": [\"{pinned.root.GetPublicKey().GetSha256Fingerprint()}\"]}}";
            var helper = new TrustedCaHelper(map);
            Looper.MainLooper.Invoke(helper.Init);
            var echo = new EchoRecorder();
            RemoteCertificateValidator.Instance.TrustedCaProvider = helper;
            RemoteCertificateValidator.Instance.ValidatorImpl = echo;

            Assert.True(Validate("pinned.panel.test", NewLeaf("pinned.panel.test", pinned), pinned.root));
            Assert.False(Validate("pinned.panel.test", NewLeaf("pinned.panel.test", other), other.root));
            Assert.True(Validate("api.panel.test", NewLeaf("api.panel.test", other), other.root));
            Assert.False(Validate("api.panel.test", NewLeaf("api.panel.test", unknown), unknown.root, https: true));
            Assert.False(Validate("api.panel.test", NewLeaf("www.elsewhere.test", other), other.root));
            Assert.Equal(new[] { "pinned.panel.test", "api.panel.test", "api.panel.test" }, echo.Hosts);
        }

        [Fact]
        public void APinnedHostIsNotServedByACachedRootOfTheSameNameWithAnotherKey()
        {
            var pinned = NewRoot("CN=Twin Root, O=Twin Authority");
            var twin = NewRoot("CN=Twin Root, O=Twin Authority");
            TrustOnDevice(twin.root);
            TrustOnDevice(pinned.root);
            var helper = new TrustedCaHelper($"{{\"^twin\\\\.panel\\\\.test$\": [\"{pinned.root.GetPublicKey().GetSha256Fingerprint()}\"]}}");
            Looper.MainLooper.Invoke(helper.Init);
            RemoteCertificateValidator.Instance.TrustedCaProvider = helper;
            RemoteCertificateValidator.Instance.ValidatorImpl = new EchoRecorder();

            // An unpinned host brings the twin root into the helper's cache.
            Assert.True(Validate("api.panel.test", NewLeaf("api.panel.test", twin), twin.root));
            Assert.False(Validate("twin.panel.test", NewLeaf("twin.panel.test", twin), twin.root));
        }
    }
}

using System.Collections.ObjectModel;
using System.Linq;

namespace Wearable.Common
{
    /// <summary>
    ///     A read-only copy of the app install info; equal to another copy when every field is
    ///     equal, the app keys in order
    /// </summary>
    public sealed class ReadOnlyAppInstallInfoResponseData
    {
        public ReadOnlyAppInstallInfoResponseData(AppInstallInfoResponseData data)
        {
            Id = data.Id;
            Name = data.Name;
            RootCertificate = data.RootCertificate;
            RootCertPath = data.RootCertPath;
            CertificatesFile = data.CertificatesFile;
            PrivateKey = data.PrivateKey;
            Login = data.Login;
            Password = data.Password;
            BrokerURL = data.BrokerURL;
            BrokerPort = data.BrokerPort;
            KeepAlive = data.KeepAlive;
            GatewayId = data.GatewayId;
            GatewayAddress = data.GatewayAddress;
            NetworkKey = data.NetworkKey;
            AppKeys = data.AppKeys?.ToList().AsReadOnly();
            OrganizationalUnitName = data.OrganizationalUnitName;
            HTTPHost = data.HTTPHost;
            HTTPHostPort = data.HTTPHostPort;
            InstallAPIVersion = data.InstallAPIVersion;
        }

        public AppInstallInfoResponseData ToAppInstallInfoResponseData() => new AppInstallInfoResponseData
        {
            Id = Id,
            Name = Name,
            RootCertificate = RootCertificate,
            RootCertPath = RootCertPath,
            CertificatesFile = CertificatesFile,
            PrivateKey = PrivateKey,
            Login = Login,
            Password = Password,
            BrokerURL = BrokerURL,
            BrokerPort = BrokerPort,
            KeepAlive = KeepAlive,
            GatewayId = GatewayId,
            GatewayAddress = GatewayAddress,
            NetworkKey = NetworkKey,
            AppKeys = AppKeys?.ToList(),
            OrganizationalUnitName = OrganizationalUnitName,
            HTTPHost = HTTPHost,
            HTTPHostPort = HTTPHostPort,
            InstallAPIVersion = InstallAPIVersion
        };

        public override bool Equals(object obj) =>
            obj is ReadOnlyAppInstallInfoResponseData d
            && Id == d.Id && Name == d.Name && RootCertificate == d.RootCertificate
            && RootCertPath == d.RootCertPath && CertificatesFile == d.CertificatesFile
            && PrivateKey == d.PrivateKey && Login == d.Login && Password == d.Password
            && BrokerURL == d.BrokerURL && BrokerPort == d.BrokerPort && KeepAlive == d.KeepAlive
            && GatewayId == d.GatewayId && GatewayAddress == d.GatewayAddress && NetworkKey == d.NetworkKey
            && (AppKeys == null ? d.AppKeys == null : d.AppKeys != null && AppKeys.SequenceEqual(d.AppKeys))
            && OrganizationalUnitName == d.OrganizationalUnitName && HTTPHost == d.HTTPHost
            && HTTPHostPort == d.HTTPHostPort && InstallAPIVersion == d.InstallAPIVersion;

        public override int GetHashCode() => (Id, Name, GatewayId, GatewayAddress, NetworkKey, BrokerURL, BrokerPort,
            Login).GetHashCode() ^ (AppKeys?.Aggregate(0, (h, k) => h ^ (k?.GetHashCode() ?? 0)) ?? 0);

        public string Id { get; }
        public string Name { get; }
        public string RootCertificate { get; }
        public string RootCertPath { get; }
        public string CertificatesFile { get; }
        public string PrivateKey { get; }
        public string Login { get; }
        public string Password { get; }
        public string BrokerURL { get; }
        public int BrokerPort { get; }
        public int KeepAlive { get; }
        public string GatewayId { get; }
        public int GatewayAddress { get; }
        public string NetworkKey { get; }
        public ReadOnlyCollection<string> AppKeys { get; }
        public string OrganizationalUnitName { get; }
        public string HTTPHost { get; }
        public int HTTPHostPort { get; }
        public string InstallAPIVersion { get; }
    }
}

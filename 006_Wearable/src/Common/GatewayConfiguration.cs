using System;
using System.Collections.Generic;

namespace Wearable.Common
{
    /// <summary>
    ///     What the meter gateway needs to run for a household: the install info, the app owner,
    ///     the household and its meters. The app keeps it as JSON.
    /// </summary>
    public class GatewayConfiguration
    {
        public AppInstallInfoResponseData Data { get; set; }

        public string PanelistId { get; set; }

        public string HouseholdId { get; set; }

        public List<GatewayDeviceConfig> Devices { get; set; }
    }

    /// <summary>
    ///     A gateway configuration with the gateway's key, its certificate chain and the client
    ///     certificate's expiry
    /// </summary>
    public sealed class GatewayExtendedConfiguration : GatewayConfiguration
    {
        /// <summary>
        ///     Private key, PEM
        /// </summary>
        public string PrivateKey { get; set; }

        public string RootCertificate { get; set; }

        public string IntermediateCertificate { get; set; }

        public string ClientCertificate { get; set; }

        public DateTime ExpirationDateTime { get; set; }

        public int? RenewDaysWindow { get; set; }
    }

    /// <summary>
    ///     One meter of the household on the mesh
    /// </summary>
    public sealed class GatewayDeviceConfig
    {
        public string Id { get; set; }

        public int Address { get; set; }

        public string Key { get; set; }

        public long KeyTime { get; set; }
    }
}

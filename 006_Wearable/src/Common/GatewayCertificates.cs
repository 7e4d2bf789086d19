using System.Runtime.Serialization;

namespace Wearable.Common
{
    /// <summary>
    ///     Asks for the CA chain of a gateway and a token for its certificate request
    /// </summary>
    [DataContract]
    public sealed class GetAuthorityCertificatesRequest
    {
        [DataMember(Name = "gatewayId")]
        public string GatewayId { get; set; }
    }

    [DataContract]
    public sealed class GetAuthorityCertificatesResponse : PanelHttpResponse<GetAuthorityCertificatesResponseData>
    {
    }

    [DataContract]
    public sealed class GetAuthorityCertificatesResponseData
    {
        /// <summary>
        ///     One-time token to send with the certificate request
        /// </summary>
        [DataMember(Name = "token")]
        public string Token { get; set; }

        /// <summary>
        ///     Root CA certificate, PEM
        /// </summary>
        [DataMember(Name = "rootCertificate")]
        public string RootCertificate { get; set; }

        /// <summary>
        ///     Intermediate CA certificate, PEM
        /// </summary>
        [DataMember(Name = "intermediateCertificate")]
        public string IntermediateCertificate { get; set; }
    }

    /// <summary>
    ///     Sends the gateway's certificate signing request
    /// </summary>
    [DataContract]
    public sealed class ClientCertificateRequest
    {
        [DataMember(Name = "token")]
        public string Token { get; set; }

        [DataMember(Name = "gatewayId")]
        public string GatewayId { get; set; }

        /// <summary>
        ///     PKCS#10 request, PEM
        /// </summary>
        [DataMember(Name = "csr")]
        public string CSR { get; set; }
    }

    [DataContract]
    public sealed class ClientCertificateResponse : PanelHttpResponse<ClientCertificateResponseData>
    {
    }

    [DataContract]
    public sealed class ClientCertificateResponseData
    {
        /// <summary>
        ///     Client certificate issued for the request, PEM
        /// </summary>
        [DataMember(Name = "clientCertificate")]
        public string ClientCertificate { get; set; }

        /// <summary>
        ///     Days before expiry in which the certificate should be renewed
        /// </summary>
        [DataMember(Name = "renewDaysWindow")]
        public int? RenewDaysWindow { get; set; }
    }
}

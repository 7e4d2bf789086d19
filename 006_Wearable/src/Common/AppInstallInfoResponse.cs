/*
 * Models the panel server's reply to the install-info request. The generic panel response supplies
 * the status, success, message and error-code fields, and its body is deserialized into
 * AppInstallInfoResponseData by matching each JSON key to a property through its DataMember name.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Wearable.Common {
    [DataContract]
    public sealed class AppInstallInfoResponse: PanelHttpResponse<AppInstallInfoResponseData> { }

    /// <summary>
    /// Each property binds to the JSON key in its DataMember Name, so a property can be renamed
    /// freely, but changing a Name string stops that value from being read.
    /// </summary>
    [DataContract]
    public sealed class AppInstallInfoResponseData {
        [DataMember(Name = "id")]                   public string Id                 { get; set; }
        [DataMember(Name = "name")]                 public string Name               { get; set; }
        [DataMember(Name = "rootCAfile")]           public string RootCertificate    { get; set; } // Content of RootCA.pem
        /// <summary>
        /// RootCertificate carries the certificate text itself, while this property carries only a
        /// path.
        /// </summary>
        [DataMember(Name = "rootCApath")]           public string RootCertPath       { get; set; }
        [DataMember(Name = "certsFile")]            public string CertificatesFile   { get; set; } // Content of Client.pem
        [DataMember(Name = "privateKey")]           public string PrivateKey         { get; set; } // Content of Client.key
        [DataMember(Name = "loginID")]              public string Login              { get; set; }
        [DataMember(Name = "password")]             public string Password            { get; set; }
        [DataMember(Name = "brokerHost")]           public string BrokerURL           { get; set; }
        /// <summary>
        /// Numeric fields left out of the reply keep their default of 0, while absent strings and
        /// lists stay null.
        /// </summary>
        [DataMember(Name = "brokerPortNo")]         public int    BrokerPort          { get; set; }
        [DataMember(Name = "keepAlive")]            public int    KeepAlive           { get; set; }
        [DataMember(Name = "gatewayId")]            public string GatewayId          { get; set; }
        [DataMember(Name = "gatewayAddress")]       public int    GatewayAddress     { get; set; }
        [DataMember(Name = "networkKey")]           public string NetworkKey         { get; set; }
        [DataMember(Name = "appKeys")]              public List<string>  AppKeys     { get; set; } // A list of AES keys used to decrypt meter messages
        [DataMember(Name = "organizationalUnitName")] public string OrganizationalUnitName  { get; set; }
        [DataMember(Name = "HTTPHost")]             public string HTTPHost             { get; set; }
        [DataMember(Name = "HTTPHostPort")]         public int    HTTPHostPort        { get; set; } 
        [DataMember(Name = "installAPIVersion")]    public string InstallAPIVersion   { get; set; }
    }
}

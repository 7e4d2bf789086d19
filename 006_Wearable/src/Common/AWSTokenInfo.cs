using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Wearable.Common
{
    /// <summary>
    ///     The claims of an ID token that the app reads, from the token's payload
    /// </summary>
    [DataContract]
    public sealed class AWSTokenInfo
    {
        /// <summary>
        ///     User name the user signed in with, e.g. "ABC-12345-1"
        /// </summary>
        [DataMember(Name = "cognito:username")]
        public string UserName { get; set; }

        /// <summary>
        ///     Host of the functional API, with its scheme and without a trailing slash
        /// </summary>
        [DataMember(Name = "custom:api_host")]
        public string ApiHostName { get; set; }

        /// <summary>
        ///     Groups of the user; "Admin" marks an admin user
        /// </summary>
        [DataMember(Name = "cognito:groups")]
        public List<string> Groups { get; set; }
    }
}

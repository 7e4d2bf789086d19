using System;
using System.Linq;
using System.Runtime.Serialization;
using Utils.Common;

namespace Wearable.Common
{
    /// <summary>
    ///     Deserialized environment lookup response
    /// </summary>
    [DataContract]
    public sealed class EnvironmentLookupResponseData
    {
        /// <summary>
        ///     URI of Caltavia cognito authentication server
        /// </summary>
        [DataMember(Name = "Cognito_auth_url")]
        public string OAuthUrl { get; set; }

        /// <summary>
        ///     Mobile SW app client id
        /// </summary>
        [DataMember(Name = "Cognito_client_id")]
        public string AuthClientId { get; set; }

        /// <summary>
        ///     Functional API version
        /// </summary>
        [DataMember(Name = "functional_api_base_url_version")]
        public string FuncApiVersion { get; set; }

        /// <summary>
        ///     Base URL to use for all calls to authentication-related PMMA APIs
        /// </summary>
        [DataMember(Name = "authentication_api_base_url")]
        public string AuthApiUrl { get; set; }

        /// <summary>
        ///     Authentication API version
        /// </summary>
        [DataMember(Name = "authentication_api_base_url_version")]
        public string AuthApiVersion { get; set; }

        /// <summary>
        ///     Not currently provided with lookup response
        /// </summary>
        [IgnoreDataMember]
        public EnvironmentLookupResult Environment { get; set; }

        /// <summary>
        ///     Raw environment name
        /// </summary>
        [DataMember(Name = "environment")]
        public string RawEnvironment
        {
            // Environment is a value type, so before any set this returns the string attribute of
            // the enum's default member, never null for lack of data.
            get { return Environment.GetStringAttributeValue(); }

            set
            {
                // First throws InvalidOperationException when no member's string attribute equals
                // the incoming value, so an unknown or null environment name fails
                // deserialization. The comparison is ordinal and case-sensitive.
                Environment =
                    Enum.GetValues(typeof(EnvironmentLookupResult))
                        .Cast<EnvironmentLookupResult>()
                        .First(env => string.Equals(env.GetStringAttributeValue(), value));
            }
        }

        /// <summary>
        ///     Formatted phone number of panel Operations Specialist team; not escaped and not URL encoded
        /// </summary>
        [DataMember(Name = "Panel_Operations_Contact_Number")]
        public string PrsPhoneNumber { get; set; }
    }
}

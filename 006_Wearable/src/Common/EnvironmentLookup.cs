/*
 * Request and response contracts for looking up a user's environment. A single identifying string
 * goes out as signup_data together with an auth token, and the response names the invalid-token
 * error code.
 */
using System;
using System.Runtime.Serialization;
using Utils.Common;


namespace Wearable.Common
{
    #region Environment lookup


    [DataContract]
    public sealed class EnvironmentLookupRequest
    {
        #region Data contract / service parameters
        [DataMember(Name = "signup_data")]
        public string UserNameIdOrMeterSerial { get; set; }
        [DataMember(Name = "auth_token")]
        public string Token { get; set; }
        #endregion
    }
    [DataContract]
    public sealed class EnvironmentLookupResponse : PanelHttpResponse<EnvironmentLookupResponseData>
    {
        #region Constants
        public const int ErrorCodeInvalidToken = 211;
        #endregion
    }



    #endregion
}

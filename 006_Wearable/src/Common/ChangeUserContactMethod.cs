/*
 * Data contracts for a two-step contact-method exchange. A validate-user request sends a panelist
 * id and meter serial and gets back the panelist's phone numbers, emails, permission flags,
 * current selection and a token. A set-contact-method request then carries a token with the chosen
 * method and either an index or an explicit email or phone. Both requests always send a fixed
 * source value and may send an environment, which is kept as a nullable enum and turned into its
 * string attribute for the wire. Error codes are exposed as named constants.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using Utils.Common;


namespace Wearable.Common
{
    #region Validate user
    [DataContract]
    public sealed class ValidateUserRequest
    {
        #region Constants
        /// <summary>
        /// Sent only through the read-only Source property, so every serialized request carries
        /// this same value.
        /// </summary>
        const string SourceCompanionApp = "APP";
        #endregion
        #region Data contract / service parameters
        [DataMember(Name = "panelistId")]
        public string PanelistId { get; set; }
        [DataMember(Name = "serialNo")]
        public string MeterSerial { get; set; }
        [DataMember(Name = "source")]
        public string Source => SourceCompanionApp;
        [DataMember(Name = "environment")]
        public string RawEnvironment
        {
            // Yields an empty string when Environment is null. ShouldSerializeRawEnvironment lets
            // a serializer that honors the convention keep that empty value off the wire.
            get => Environment?.GetStringAttributeValue() ?? string.Empty;
            // Looks up the enum member whose string attribute equals the value exactly, which is
            // case-sensitive. Enumerable.First throws InvalidOperationException when nothing
            // matches, so an unrecognized non-empty string throws rather than leaving Environment
            // unset.
            set => Environment = !string.IsNullOrEmpty(value)
                    ? (EnvironmentLookupResult?)Enum.GetValues(typeof(EnvironmentLookupResult))
                                                    .Cast<EnvironmentLookupResult>()
                                                    .First(env => string.Equals(env.GetStringAttributeValue(), value))
                    : new();
        }
        #endregion
        #region Service accessors
        [IgnoreDataMember]
        public EnvironmentLookupResult? Environment { get; set; }
        #endregion
        #region Serialization properties
        public bool ShouldSerializeRawEnvironment() => Environment.HasValue;
        #endregion
    }
    [DataContract]
    public sealed class ValidateUserResponse : PanelHttpResponse<ValidateUserResponseData>
    {
        #region Constants
        /// <summary>
        /// StatusValidationFailure is a status value, while the remaining constants name individual
        /// error codes for the validation call.
        /// </summary>
        public const int StatusValidationFailure = 403;
        public const int ErrorCodeSerialNoDoesntMatchPanelistId = 189;
        public const int ErrorCodeUserNotFound = 188;
        public const int ErrorCodeRegistrationTimeFrameOver = 190;
        public const int ErrorCodeUserWithoutContacts = 192;
        #endregion
    }
    [DataContract]
    public sealed class ValidateUserResponseData
    {
        #region Data contract / service parameters
        [DataMember(Name = "panelist_id")]
        public string PanelistId { get; set; }
        [DataMember(Name = "user_exist_ind")]
        public bool IsExistingUser { get; set; }
        [DataMember(Name = "phone_numbers")]
        public List<string> PhoneNumbers { get; set; }
        [DataMember(Name = "email_addresses")]
        public List<string> Emails { get; set; }
        [DataMember(Name = "allow_other_contact_ind")]
        public bool IsCustomContactMethodAllowed { get; set; }
        [DataMember(Name = "allow_change_contact_ind")]
        public bool IsContactMethodChangeAllowed { get; set; }
        [DataMember(Name = "selected_contact_method")]
        public string PreferredContactMethodStr { get; set; }
        [IgnoreDataMember]
        public ContactMethod PreferredContactMethod
        {
            // Matches each ContactMethod's string attribute while ignoring case. When nothing
            // matches, FirstOrDefault returns default(ContactMethod), the value 0, so an unknown
            // string cannot be told apart from that value.
            get => Enum.GetValues(typeof(ContactMethod))
                       .Cast<ContactMethod>()
                       .FirstOrDefault(cm => string.Equals(PreferredContactMethodStr, cm.GetStringAttributeValue(), StringComparison.InvariantCultureIgnoreCase));
            set => PreferredContactMethodStr = value.GetStringAttributeValue();
        }
        [DataMember(Name = "selected_email")]
        public List<string> SelectedEmailList { get; set; }
        [IgnoreDataMember]
        public string SelectedEmail
        {
            // The service sends the selection as a list. Only the first element is used, and the
            // result is null when the list is null or empty.
            get => SelectedEmailList?.FirstOrDefault();
        }
        [DataMember(Name = "selected_phone")]
        public List<string> SelectedPhoneList { get; set; }
        [IgnoreDataMember]
        public string SelectedPhone
        {
            get => SelectedPhoneList?.FirstOrDefault();
        }
        [DataMember(Name = "token")]
        public string Token { get; set; }
        #endregion
    }
    #endregion



    #region Set user contact method
    [DataContract]
    public sealed class SetUserContactMethodRequest
    {
        #region Constants
        const string SourceCompanionApp = "APP";
        #endregion
        #region Data contract / service parameters
        [DataMember(Name = "panelist_id")]
        public string PanelistId { get; set; }
        [DataMember(Name = "token")]
        public string Token { get; set; }
        /// <summary>
        /// Not sent itself. SelectedContactMethodStr is the wire form and is computed on each read,
        /// so it always follows this value.
        /// </summary>
        [IgnoreDataMember]
        public ContactMethod SelectedContactMethod { get; set; }
        [DataMember(Name = "selected_contact_method")]
        public string SelectedContactMethodStr => SelectedContactMethod.GetStringAttributeValue();
        [IgnoreDataMember]
        public int? SelectedContactIndex { get; set; }
        /// <summary>
        /// A null index is sent as an empty string rather than left out; an index of 2 is sent as
        /// "2".
        /// </summary>
        [DataMember(Name = "selected_contact_index")]
        public string SelectedContactIndexStr => SelectedContactIndex.HasValue ? SelectedContactIndex.Value.ToString(CultureInfo.InvariantCulture) : string.Empty;
        [DataMember(Name = "selected_email")]
        public string SelectedEmail { get; set; }
        [DataMember(Name = "selected_phone")]
        public string SelectedPhoneNumber { get; set; }
        [DataMember(Name = "source")]
        public string Source => SourceCompanionApp;
        [DataMember(Name = "environment")]
        public string RawEnvironment
        {
            get => Environment?.GetStringAttributeValue() ?? string.Empty;
            set => Environment = !string.IsNullOrEmpty(value)
                ? (EnvironmentLookupResult?)Enum.GetValues(typeof(EnvironmentLookupResult))
                                                .Cast<EnvironmentLookupResult>()
                                                .First(env => string.Equals(env.GetStringAttributeValue(), value))
                : new();
        }
        #endregion
        #region Service property
        [IgnoreDataMember]
        public EnvironmentLookupResult? Environment { get; set; }
        #endregion
        #region Serialization properties
        /// <summary>
        /// With the convention honored, an empty email or phone field is left out, so a request can
        /// carry only the contact kind that was chosen.
        /// </summary>
        public bool ShouldSerializeSelectedEmail() => !string.IsNullOrEmpty(SelectedEmail);
        public bool ShouldSerializeSelectedPhoneNumber() => !string.IsNullOrEmpty(SelectedPhoneNumber);
        public bool ShouldSerializeRawEnvironment() => Environment.HasValue;
        #endregion
    }
    [DataContract]
    public sealed class SetUserContactMethodResponse : PanelHttpResponse<SetUserContactMethodResponseData>
    {
        #region Constants
        public const int ErrorCodeInvalidToken = 195;
        public const int ErrorCodeTokenHasExpired = 196;
        public const int ErrorCodeLimitExceeded = 197;
        #endregion
    }
    [DataContract]
    public sealed class SetUserContactMethodResponseData
    {
        #region Data contract / service parameters
        [DataMember(Name = "panelist_id")]
        public string PanelistId { get; set; }
        [DataMember(Name = "selected_contact_method")]
        public string ContactMethodStr { get; set; }
        /// <summary>
        /// Has no DataMember, so only ContactMethodStr is exchanged. It uses the same
        /// case-insensitive lookup and the same fallback to 0 as ValidateUserResponseData.
        /// </summary>
        public ContactMethod ContactMethod
        {
            get => Enum.GetValues(typeof(ContactMethod))
                       .Cast<ContactMethod>()
                       .FirstOrDefault(cm => string.Equals(ContactMethodStr, cm.GetStringAttributeValue(), StringComparison.InvariantCultureIgnoreCase));
            set => ContactMethodStr = value.GetStringAttributeValue();
        }
        [DataMember(Name = "selected_phone")]
        public List<string> PhoneNumberList { get; set; }
        [IgnoreDataMember]
        public string PhoneNumber
        {
            get => PhoneNumberList?.FirstOrDefault();
            // Assigning null or empty sets the list to null; any other value becomes a one-element
            // list, which matches the list shape of the wire field.
            set => PhoneNumberList = !string.IsNullOrEmpty(value) ? new List<string> { value } : null;
        }
        [DataMember(Name = "selected_email")]
        public List<string> EmailList { get; set; }
        [IgnoreDataMember]
        public string Email
        {
            get => EmailList?.FirstOrDefault();
            set => EmailList = !string.IsNullOrEmpty(value) ? new List<string> { value } : null;
        }
        #endregion
    }



    #endregion

}

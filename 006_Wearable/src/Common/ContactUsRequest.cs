using System.Collections.Generic;
using System.Runtime.Serialization;

    namespace Wearable.Common
{
    [DataContract]
    public sealed class ContactUsRequest
    {
        [DataMember(Name = "comment")]
        public string Comment { get; set; }

        /// <summary>
        /// The reason for making the request, such as feedback.
        /// </summary>
        [DataMember(Name = "contactreason")]
        public string Reason { get; set; }

        /// <summary>
        /// The only reason value defined here, for sending to "contactreason".
        /// </summary>
        public const string ReasonFeedback = "feedback";

        /// <summary>
        /// Household tags.
        /// </summary>
        [DataMember(Name = "householdTag")]
        public List<string> Tags { get; set; }

        /// <summary>
        /// An empty or null Reason and a null Tags list are left out of the output by serializers
        /// that honor ShouldSerialize methods, rather than being sent as empty values.
        /// </summary>
        public bool ShouldSerializeReason() => !string.IsNullOrEmpty(Reason);
        public bool ShouldSerializeTags() => Tags != null;
    }
}

using System.Runtime.Serialization;

namespace Wearable.Common
{
    /// <summary>
    ///     A panelist's contact information, as the contact info call reads and writes it
    /// </summary>
    [DataContract]
    public class ContactInfo
    {
        [DataMember(Name = "firstName")]
        public string FirstName { get; set; }

        [DataMember(Name = "lastName")]
        public string LastName { get; set; }

        [DataMember(Name = "middleName")]
        public string MiddleName { get; set; }

        [DataMember(Name = "preferredName")]
        public string PreferredName { get; set; }

        [DataMember(Name = "primaryEmail")]
        public string PrimaryEmail { get; set; }

        /// <summary>
        ///     Ten digits
        /// </summary>
        [DataMember(Name = "primaryPhoneNum")]
        public string PrimaryPhoneNum { get; set; }

        /// <summary>
        ///     The string value of the phone kind, e.g. "CELLULAR"
        /// </summary>
        [DataMember(Name = "primaryPhoneType")]
        public string PrimaryPhoneType { get; set; }

        public ContactInfo()
        {
        }

        public ContactInfo(ContactInfo copy)
        {
            FirstName = copy.FirstName;
            LastName = copy.LastName;
            MiddleName = copy.MiddleName;
            PreferredName = copy.PreferredName;
            PrimaryEmail = copy.PrimaryEmail;
            PrimaryPhoneNum = copy.PrimaryPhoneNum;
            PrimaryPhoneType = copy.PrimaryPhoneType;
        }

        /// <summary>
        ///     Equal when every contact field is equal
        /// </summary>
        public override bool Equals(object obj) =>
            obj is ContactInfo other
            && string.Equals(FirstName, other.FirstName)
            && string.Equals(LastName, other.LastName)
            && string.Equals(MiddleName, other.MiddleName)
            && string.Equals(PreferredName, other.PreferredName)
            && string.Equals(PrimaryEmail, other.PrimaryEmail)
            && string.Equals(PrimaryPhoneNum, other.PrimaryPhoneNum)
            && string.Equals(PrimaryPhoneType, other.PrimaryPhoneType);

        public override int GetHashCode() => (FirstName, LastName, MiddleName, PreferredName, PrimaryEmail,
            PrimaryPhoneNum, PrimaryPhoneType).GetHashCode();
    }

    /// <summary>
    ///     A read-only copy of a panelist's contact information
    /// </summary>
    public sealed class ReadOnlyContactInfo
    {
        /// <summary>
        ///     Contact information with no field set
        /// </summary>
        public static readonly ReadOnlyContactInfo Empty = new ReadOnlyContactInfo(new ContactInfo());

        public ReadOnlyContactInfo(ContactInfo info)
        {
            FirstName = info.FirstName;
            LastName = info.LastName;
            MiddleName = info.MiddleName;
            PreferredName = info.PreferredName;
            PrimaryEmail = info.PrimaryEmail;
            PrimaryPhoneNum = info.PrimaryPhoneNum;
            PrimaryPhoneType = info.PrimaryPhoneType;
        }

        public ContactInfo ToContactInfo() => new ContactInfo
        {
            FirstName = FirstName,
            LastName = LastName,
            MiddleName = MiddleName,
            PreferredName = PreferredName,
            PrimaryEmail = PrimaryEmail,
            PrimaryPhoneNum = PrimaryPhoneNum,
            PrimaryPhoneType = PrimaryPhoneType
        };

        public string FirstName { get; }
        public string LastName { get; }
        public string MiddleName { get; }
        public string PreferredName { get; }
        public string PrimaryEmail { get; }
        public string PrimaryPhoneNum { get; }
        public string PrimaryPhoneType { get; }

        public bool HasValidEmailAddress => Utils.IsValidEmailAddress(PrimaryEmail);

        public bool HasValidPhoneNumber => Utils.IsValidPhoneNumber(PrimaryPhoneNum);
    }
}

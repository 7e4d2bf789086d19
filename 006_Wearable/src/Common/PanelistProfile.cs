using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using Utils.Common;

namespace Wearable.Common {
    /// <summary>
    /// This class is a parse and storage of the data in a fully obtained
    /// profile request returned by the panel domain controller after authorization.
    /// </summary>
    [DataContract]
    public sealed class PanelistProfile {
        private string statusStr;
        private const string UseDstOffsetIndicator = "1";

        /// <summary>
        /// This status flag comes from a Panel DC profile query and indicates whether the data to follow should be read.
        /// </summary>
        [IgnoreDataMember] public ProfileStatus Status { get; private set; } = ProfileStatus.Unknown;

        /// <summary>
        /// These properties are from the non-container portion of the panel DC profile file.
        /// </summary>
        [DataMember(Name = "panelistId")]           public string PanelistId     { get; set; }
        [DataMember(Name = "panelistSequenceNumber")] public string PanelistSequenceNo { get; set; }
        [DataMember(Name = "firstName")]            public string FirstName      { get; set; }
        [DataMember(Name = "lastName")]             public string LastName       { get; set; }
        [DataMember(Name = "preferredName")]        public string PreferredName  { get; set; }
        [DataMember(Name = "age")]                  public string AgeStr         { get; set; }
        /// <summary>
        /// An age that is missing or not numeric becomes Int32.MaxValue, so age checks with a lower
        /// bound pass and ones with an upper bound fail.
        /// </summary>
        [IgnoreDataMember] public int Age => Int32.TryParse(AgeStr,
            NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite,
            CultureInfo.InvariantCulture, out var age) ? age : Int32.MaxValue;
        [DataMember(Name = "motionDataTS")]         public string MotionDataTSStr { get; set; }
        [IgnoreDataMember] public DateTime MotionDataTS => Utils.ParseApiDateTime(MotionDataTSStr);
        [DataMember(Name = "gender")]               public string GenderStr     { get; set; }
        /// <summary>
        /// Returns default(ProfileGender), the member with value 0, when no member's string matches
        /// GenderStr; the comparison is case-sensitive.
        /// </summary>
        [IgnoreDataMember] public ProfileGender Gender => Enum.GetValues(typeof(ProfileGender)).Cast<ProfileGender>().FirstOrDefault(g=>string.Equals(GenderStr,g.GetStringAttributeValue()));
        /// <summary>
        /// An empty preferred name falls back to FirstName.
        /// </summary>
        [IgnoreDataMember] public string UsedName => string.IsNullOrEmpty(PreferredName) ? FirstName : PreferredName;
        /// <summary>
        /// A missing name part leaves a stray space, for example "Ann ".
        /// </summary>
        [IgnoreDataMember] public string FullName => $"{FirstName} {LastName}";
        [DataMember(Name = "profileIcon")]          public string ProfileIcon   { get; set; }
        
        /// <summary>
        /// Stores the raw status string and parses it into the Status property.
        /// </summary>
        [DataMember(Name = "panelistStatus")]
        public string StatusStr { get=>statusStr; set{ statusStr=value;
                                                       // The Boolean result is ignored; a failed parse
                                                       // leaves result at 0.
                                                       Int32.TryParse(value, NumberStyles.AllowLeadingWhite|NumberStyles.AllowTrailingWhite, 
                                                                      CultureInfo.InvariantCulture, out int result);
                                                       // A value outside ProfileStatus becomes Unknown; a
                                                       // non-numeric string becomes Unknown only when 0 is
                                                       // not a defined status.
                                                       Status = Enum.IsDefined(typeof(ProfileStatus), result) 
                                                              ? (ProfileStatus)Enum.ToObject(typeof(ProfileStatus), result) : ProfileStatus.Unknown; } }
        
        /// <summary>
        /// The serial number of the panelist's meter.
        /// </summary>
        [DataMember(Name = "meterSerialNumber")]
        public string MeterSerial { get; set; }
        
        /// <summary>
        /// These are purely numeric fractional representations of integer values shipped as doubles.
        /// We have to convert them in separate Int() properties to get their values somewhere...
        /// </summary>
        [DataMember(Name = "householdId")]  public double HouseholdIdFrac   { get; set; }
        /// <summary>
        /// Rounds to nearest (banker's rounding at .5) before converting to text, for example
        /// 12345.0 becomes "12345".
        /// </summary>
        [IgnoreDataMember] public string HouseholdId => Convert.ToInt64(HouseholdIdFrac)+"";
        [DataMember(Name = "wklyWinCnt")]   public float  WeeklyWinCountFrac { get; set; }
        /// <summary>
        /// Rounds half to even, so 2.5 becomes 2 and 3.5 becomes 4.
        /// </summary>
        [IgnoreDataMember] public int WeeklyWinCount => Convert.ToInt32(WeeklyWinCountFrac);

        /// <summary>
        /// There can be an arbitrary number of "mediaday" subobjects, which correlate to the way the watching
        /// day data is organized, but we'll read them sequentially as they appear in the file for storage.
        /// </summary>
        [DataMember(Name = "motionPoints")] public List<ProfileMotionPoint> MotionPoints { get; set; }

        /// <summary>
        /// The meter charging data of the panelist.
        /// </summary>
        [DataMember(Name = "ChargingData")] public ProfileMeterChargeData MeterChargeData    { get; set; }

        /// <summary>
        /// Bonus contains info about payments, and a misleading element name.
        /// </summary>
        [DataMember(Name = "payments")]    public List<ProfileBonus> Bonuses    { get; set; }

        /// <summary>
        /// These elements give the household's offset from UTC, with or without daylight saving time.
        /// </summary>
        [DataMember(Name = "dst")]         public string DstStr       { get; set; }
        /// <summary>
        /// Offsets are in hours and may be fractional, for example "-5" or "5.5".
        /// </summary>
        [DataMember(Name = "dstOffset")]   public string DstOffsetStr { get; set; }
        [DataMember(Name = "stdOffset")]   public string StdOffsetStr    { get; set; }
        /// <summary>
        /// DST applies only when DstStr is exactly "1"; any other value selects the standard
        /// offset.
        /// </summary>
        [IgnoreDataMember] public TimeSpan HouseholdUtcOffset
        {
            get
            {
                try
                {
                    var str = (DstStr == UseDstOffsetIndicator) ? DstOffsetStr : StdOffsetStr;
                    // A null string converts to 0.0, so a missing offset yields zero without any
                    // exception.
                    var hrs = Convert.ToDouble(str, CultureInfo.InvariantCulture);
                    return TimeSpan.FromHours(hrs);
                }
                catch (FormatException)
                {
                    // Only FormatException is caught; a value outside the double range throws
                    // OverflowException, and an hour count beyond TimeSpan's range throws too.
                    return TimeSpan.Zero;
                }
            }
        }

        /// <summary>
        /// Retrieves the "recipient" push notification hash (alphanumeric device ID named by panel DC.)
        /// </summary>
        [DataMember(Name = "deviceId")]
        public string DeviceId { get; set; }

        #region Class lifecycle management

        /// <summary>
        /// Assignment constructor so we won't have to copy each element individually forever.
        /// </summary>
        /// <param name="copy">The original to use as a factory to handle sub-objects.</param>
        private PanelistProfile(PanelistProfile copy) {
            // Every serialized field must be copied here, or clones silently lose it.
            PanelistId = copy.PanelistId;
            PanelistSequenceNo = copy.PanelistSequenceNo;
            FirstName = copy.FirstName;
            LastName = copy.LastName;
            PreferredName = copy.PreferredName;
            AgeStr = copy.AgeStr;
            MotionDataTSStr = copy.MotionDataTSStr;
            GenderStr = copy.GenderStr;
            ProfileIcon = copy.ProfileIcon;
            // Assigning through StatusStr also re-derives Status.
            StatusStr = copy.StatusStr;
            MeterSerial = copy.MeterSerial;
            HouseholdIdFrac = copy.HouseholdIdFrac;
            WeeklyWinCountFrac = copy.WeeklyWinCountFrac;
            // Child lists are copied element by element so the clone shares no mutable
            // sub-objects; a null list stays null.
            MotionPoints = copy.MotionPoints?.Select(mp => mp.Clone()).ToList();
            MeterChargeData = copy.MeterChargeData?.Clone();
            Bonuses = copy.Bonuses?.Select(b => b.Clone()).ToList();
            DstStr = copy.DstStr;
            DstOffsetStr = copy.DstOffsetStr;
            StdOffsetStr = copy.StdOffsetStr;
            DeviceId = copy.DeviceId;
        }

        /// <summary>
        /// Blind startup constructor, which client models may initialize to "new".
        /// </summary>
        public PanelistProfile() {
            
        }

        /// <summary>
        /// Clones this object via its private constructor.
        /// </summary>
        public PanelistProfile Clone() => new PanelistProfile(this);
        #endregion
    }

    /// <summary>
    /// This class is a parse and storage of the data in a single motionPoints subelement
    /// as returned by the panel profile request returned by the panel domain controller.
    /// </summary>
    [DataContract]
    public sealed class ProfileMotionPoint {
        /// <summary>
        /// A raw string in media-day format; read it through ParsedMediaDay.
        /// </summary>
        [DataMember(Name = "mediaDay")]         public string MediaDay      { get; set; }
        [DataMember(Name = "threshold")]        public int    Threshold     { get; set; }
        [DataMember(Name = "motionTotal")]      public int    MotionTotal   { get; set; }
        /// <summary>
        /// Arrives as a number with a fraction; WeekNo rounds it to the nearest integer.
        /// </summary>
        [DataMember(Name = "weekNumber")]       public float WeekNoFrac      { get; set; }
        [IgnoreDataMember] public int    WeekNo        => Convert.ToInt32(WeekNoFrac);
        
        /// <summary>
        /// Inline media day to date extractor.
        /// </summary>
        [IgnoreDataMember]
        public DateTime ParsedMediaDay {
            // Depends on MediaDay being in media-day format; the behavior on a null or malformed
            // string is decided by ParseMediaDay.
            get => MediaDay.ParseMediaDay();
            set => MediaDay = value.ToMediaDayString();
        }

        /// <summary>
        /// Creates a copy of this motion point.
        /// </summary>
        public ProfileMotionPoint Clone() => new ProfileMotionPoint {MediaDay = MediaDay, Threshold = Threshold, MotionTotal = MotionTotal, WeekNoFrac = WeekNoFrac};
    }
}

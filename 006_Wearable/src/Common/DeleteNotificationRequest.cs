/*
 * Body for deleting one notification, which sends its numeric identifier under the id name.
 */
using System.Runtime.Serialization;


namespace Wearable.Common
{
    #region Delete notification
    [DataContract]
    public sealed class DeleteNotificationRequest
    {
        #region Data contract / request parameters
        [DataMember(Name = "id")]
        public long MessageId { get; set; }
        #endregion
    }
    #endregion
}

using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Wearable.Common
{
	[DataContract]
	public sealed class GetNotificationsResponseData
	{
		[DataMember(Name = "panelistId")]
		public string PanelistId { get; set; }

		/// <summary>
		/// Each <see cref="string"/> in the list is a base64 encoded "Notification".
		/// </summary>
		[DataMember(Name = "notifications")]
		public Dictionary<long, List<string>> Notifications { get; set; }
	}
}

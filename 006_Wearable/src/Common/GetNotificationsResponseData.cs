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
		/// Keyed by notification ID; each list holds the received time ("yyyyMMdd HH:mm:ss", UTC)
		/// and, when present, the read flag "y" or "n". A list without the flag counts as read.
		/// </summary>
		[DataMember(Name = "notifications")]
		public Dictionary<long, List<string>> Notifications { get; set; }
	}
}

using System.Runtime.Serialization;

namespace Wearable.Common
{
	/// <summary>
	/// Wraps GetNotificationsResponseData in the shared panel response envelope.
	/// </summary>
	[DataContract]
	public sealed class GetNotificationsResponse : PanelHttpResponse<GetNotificationsResponseData>
	{
		// Adds no new properties.
	}
}

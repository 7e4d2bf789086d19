using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Wearable.Common
{
    /// <summary>
    ///     The panelist IDs whose profiles the caller may view
    /// </summary>
    [DataContract]
    public sealed class GetAuthorizedPanelistProfilesResponse : PanelHttpResponse<List<string>>
    {
    }

    /// <summary>
    ///     Reply to a feedback file upload; the app reads no data from it
    /// </summary>
    [DataContract]
    public sealed class SendFeedbackResponse : PanelHttpResponse<object>
    {
    }
}

using System.Runtime.Serialization;

    namespace Wearable.Common
{
    /// <summary>
    /// Uses the shared panel response with an object payload because this call returns no data of
    /// its own.
    /// </summary>
    [DataContract]
    public sealed class ContactUsResponse : PanelHttpResponse<object>
    {
        // Adds no new properties.
    }
}

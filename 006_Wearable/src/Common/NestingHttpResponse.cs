/*
 * Adds a reference to another response, which is kept out of serialization by IgnoreDataMember.
 */
using Caltavia.Common;
using System.Runtime.Serialization;

namespace Wearable.Common
{
    [DataContract]
    public class NestingHttpResponse : AbstractHttpResponse
    {
        [IgnoreDataMember]
        public AbstractHttpResponse InnerResponse { get; set; }

        public NestingHttpResponse()
        {
        }

        /// <summary>
        /// Copies the reference only, so both responses share one inner response.
        /// </summary>
        protected NestingHttpResponse(NestingHttpResponse copy) : base(copy)
            => InnerResponse = copy.InnerResponse;
    }
}

using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Utils.Common;

namespace Wearable.Common {
    /// <summary>
    /// This class is an abstract parse of the body of every panel server response.
    /// </summary>
    [DataContract]
    public abstract class PanelHttpResponse : NestingHttpResponse {
        /// <summary>
        /// Error return values from the panel server or the network adapter when
        /// parsing the non-OAuth2-specific body of the response data.
        /// </summary>
        public const int StatusSuccess = 200,
                         ErrorCodeBackendDown = 301,
                         ErrorCodeGenericPanelIssue = 300,
                         ErrorCodeMissingParameters = 115;

        /// <summary>
        /// Status and ErrorCode are separate fields; code paths check ErrorCode against the
        /// constants above.
        /// </summary>
        [DataMember(Name = "status")]    public int    Status    { get; set; }
        [DataMember(Name = "success")]   public bool   Success   { get; set; }
        [DataMember(Name = "message")]   public string Message   { get; set; }
        [DataMember(Name = "errorCode")] public int    ErrorCode { get; set; }

        public PanelHttpResponse() { }

        /// <summary>
        /// Copies only the base fields so a response can be re-wrapped with another body type.
        /// </summary>
        protected PanelHttpResponse(PanelHttpResponse copy) : base(copy) {
            Status = copy.Status;
            Success = copy.Success;
            Message = copy.Message;
            ErrorCode = copy.ErrorCode;
        }
    }

    [DataContract]
    public class PanelHttpResponse<T> : PanelHttpResponse {
        [DataMember(Name = "body")] public T Body { get; set; }

        /// <summary>
        /// Rebuilds the response with the body typed as TBase; throws InvalidCastException when T
        /// does not derive from TBase, so a wrong cast fails early instead of returning a null
        /// body.
        /// </summary>
        public virtual PanelHttpResponse<TBase> CastBody<TBase>() where TBase : class {
            if (!typeof(TBase).IsAssignableFrom(typeof(T))) throw new System.InvalidCastException();
            return new PanelHttpResponse<TBase>(this, Body as TBase);
        }

        protected PanelHttpResponse() { }

        /// <summary>
        /// Private, so the rewrap can only happen through CastBody.
        /// </summary>
        private PanelHttpResponse(PanelHttpResponse that, T body) : base(that) => Body = body;
    }
}

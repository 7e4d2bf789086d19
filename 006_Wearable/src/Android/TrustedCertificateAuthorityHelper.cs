/*
 * Routes the protected domain map of the base certificate authority helper to native calls. The
 * map is obtained as JSON behind a native pointer and released through a matching free call.
 * Initialize runs the base Init and returns the instance, so construction and setup can be
 * chained.
 */
using Android.Content;
using Caltavia.Common;
using static Wearable.Native.Android.NcaObstruction;

namespace Wearable.Android
{
    public sealed class TrustedCertificateAuthorityHelper: Caltavia.Android.AbstractTrustedCertificateAuthorityHelper
    {
        public TrustedCertificateAuthorityHelper(Context ctx, ITraceLogDatabase traceDb)
            :base(ctx, traceDb)
        {
        }

        public TrustedCertificateAuthorityHelper Initialize()
        {
            base.Init();

            return this;
        }

        /// <summary>
        /// The pointer filled here is released through FreeProtectedDomainMap below.
        /// </summary>
        public override void GetProtectedDomainMap(out nint jsonMap) => Wearable.Native.Android.NcaObstruction.GetProtectedDomainMap(out jsonMap);

        public override void FreeProtectedDomainMap(nint jsonMap) => Wearable.Native.Android.NcaObstruction.FreeProtectedDomainMap(jsonMap);
    }
}

using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Caltavia.Common;
using Wearable.Common;
using Xunit;
using static Security.Tests.Wearable.PanelTestApp;

namespace Security.Tests.Wearable
{
    public class ErrorPathTests
    {
        [Fact]
        public async Task ARefusedCallKeepsTheServersAnswerAndAnUnreachableOneIsReportedToEcho()
        {
            var app = new PanelTestApp();
            var (_, info) = await app.SignIn(Sofia);
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var closed = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/v1/profile";
            probe.Stop();

            var refused = await app.Http.GetPanelistProfile(await app.FuncUrl(info, AuthUtils.GetProfileUrl), "not-an-id-token", (string)null);
            var unreachable = await app.Http.GetPanelistProfile(closed, "not-an-id-token", (string)null);
            var report = (await PanelHost.EchoEvents()).Last()!["report"]!;

            Assert.Equal((HttpStatusCode.Unauthorized, PanelHttpResponse.ErrorCodeGenericPanelIssue), (refused.StatusCode.Value, refused.ErrorCode));
            Assert.Null(unreachable.StatusCode);
            Assert.Equal(HttpStatusCode.OK, unreachable.InnerResponse.StatusCode);
            // Each failed call reports on its last attempt the calls made since the previous report:
            // here the refused call's last attempt and the two unreachable ones.
            Assert.Equal("profiles", (string)report["event"]);
            Assert.Equal(new[] { 401, (int?)null, null }, report["api-calls"]!.AsArray().Select(c => (int?)c!["http-code"]));
            Assert.Throws<ArgumentException>(() => AuthUtils.DecodeToken("not-an-id-token"));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static AuthUtils.EnvironmentLookupHelper LookupWithoutItsHelper() => new PanelTestApp().EnvLookup;

        [Fact]
        public async Task ALookupWhoseNativeHelperIsGoneFailsRatherThanWaitingForever()
        {
            var lookup = LookupWithoutItsHelper();
            GC.Collect();
            GC.WaitForPendingFinalizers();

            var failure = await Assert.ThrowsAsync<AggregateException>(() => lookup.LookupOAuthUrl(Maria).WaitAsync(TimeSpan.FromSeconds(10)));
            Assert.IsType<ObjectDisposedException>(failure.InnerException);
        }
    }
}

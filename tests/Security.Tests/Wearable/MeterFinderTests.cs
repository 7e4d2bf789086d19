using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Security.Tests.SQLite3;
using Utils.Common;
using Wearable.Common;
using Xunit;
using static Security.Tests.Wearable.PanelTestApp;

namespace Security.Tests.Wearable
{
    public class MeterFinderTests : IDisposable
    {
        public MeterFinderTests() =>
            HcmfUxMachine.ConfigProvider = new HcmfUxMachine.Config { CmTimeoutDetecting = 1, CmTimeoutSearchingFirstPhase = 0.5 };

        public void Dispose() => HcmfUxMachine.ConfigProvider = new HcmfUxMachine.Config();

        /// <summary>Runs the finder on its own thread, sends it the messages and returns its UX states up to an end state.</summary>
        private static List<int> Run(HcmfUxMachine machine, params IHcmfMessage[] messages)
        {
            var states = new BlockingCollection<int>();
            machine.UxStateChanged += (_, _) => states.Add(machine.UxState);
            _ = machine.RunAsync();
            foreach (var message in messages)
                machine.SendMessage(message);
            var seen = new List<int>();
            while (seen.Count == 0 || HcmfUxMachine.GetUxStateId(seen[^1]) < HcmfUxMachine.UxStateNotDetected)
            {
                Assert.True(states.TryTake(out var state, TimeSpan.FromSeconds(10)), "The finder stopped at " + string.Join(", ", seen));
                seen.Add(state);
            }
            return seen;
        }

        [Fact]
        public void TheFinderSearchesADetectedMeterUntilTheSearchTimesOut()
        {
            using var machine = new HcmfUxMachine();
            var inRange = HcmfUxMachine.SetUxStateWithData(HcmfUxMachine.STATE_CONNECTED, (int)HcmfMovementStrength.Medium);
            var lost = HcmfUxMachine.SetUxStateWithData(HcmfUxMachine.STATE_CONNECTION_LOST, (int)HcmfMovementStrength.Medium);

            // The finder stamps its end on the app's clock; its half-second timer counts on the system's
            // coarse tick, so it may fire a few milliseconds before the half second on that clock.
            var begun = DateTimeProvider.UtcNow;
            var states = Run(machine, new HcmfMessageStart(), new HcmfMessageMovement(HcmfMovementStrength.Medium),
                new HcmfMessageConnected(), new HcmfMessageDisconnected(), new HcmfMessageConnected());

            Assert.Equal(new[] { HcmfUxMachine.UxStateIdle, HcmfUxMachine.STATE_CONNECTING, inRange, lost, inRange, HcmfUxMachine.STATE_CONNECTION_TIMEOUT }, states);
            Assert.True(SpinWait.SpinUntil(() => machine.FinderEndTime >= begun.AddSeconds(0.4), TimeSpan.FromSeconds(5)));
        }

        [Fact]
        public void TheFinderEndsAsNotDetectedOrInterruptedBeforeAMeterConnects()
        {
            using var silent = new HcmfUxMachine();
            using var interrupted = new HcmfUxMachine();

            var notDetected = Run(silent, new HcmfMessageStart())[^1];
            var interruption = Run(interrupted, new HcmfMessageStart(), new HcmfMessageInterrupt(HcmfInterruptionReason.BluetoothDisabled))[^1];

            Assert.Equal(HcmfUxMachine.STATE_UNABLE_TO_CONNECT, notDetected);
            Assert.Equal(HcmfUxMachine.STATE_INTERRUPTED, HcmfUxMachine.GetUxStateId(interruption));
            Assert.Equal(HcmfInterruptionReason.BluetoothDisabled, HcmfUxMachine.GetUxInterruptionReason(interruption));
            Assert.Equal(HcmfUxMachine.STATE_CONNECTING, HcmfUxMachine.GetUxInterruptionPrevState(interruption));
        }

        [Fact]
        public async Task AFindMeterResultIsQueuedInTheCacheAndSent()
        {
            using var folder = new TempFolder();
            using var cache = new OfflineCacheDatabase(folder.File("cache.db"), global::SQLite3.Android.NativeDatabaseConnectionImplFactory.Factory);
            cache.Initialize();
            var app = new PanelTestApp();
            var (tokens, info) = await app.SignIn(Maria);
            var url = await app.FuncUrl(info, AuthUtils.GetFindMeterResultUrl);
            var start = DateTime.UtcNow.AddMinutes(-2);
            await cache.RecordAppUserSignedIn(info.UserName, false, DateTime.UtcNow);

            Assert.True(await cache.AddFindMeterResult(info.UserName, Sofia, start, start.AddMinutes(1), SendFindMeterStatus.NotFound.GetStringAttributeValue()));
            var queued = await cache.PurgeFindMeterResult(info.UserName);
            var request = new SendFindMeterResultRequest { PanelistId = queued.SubjectPanelistId, StartTime = queued.StartTime, EndTime = queued.EndTime, StatusStr = queued.Status };
            var sent = await app.Http.SendFindMeterResult(url, request, tokens.IdToken);
            request.PanelistId = "51187304-1";
            var foreign = await app.Http.SendFindMeterResult(url, request, tokens.IdToken, retries: 0);

            Assert.Equal(HttpStatusCode.OK, sent.StatusCode);
            Assert.Null(await cache.PurgeFindMeterResult(info.UserName));
            Assert.Equal(SendFindMeterResultResponse.ErrorCodeWrongPanelistId, foreign.ErrorCode);
        }
    }
}

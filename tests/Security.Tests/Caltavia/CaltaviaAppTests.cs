using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Caltavia.Common;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Security.Tests.SQLite3;
using Xunit;
using static Caltavia.Common.CaltaviaAppTrace;

namespace Security.Tests.Caltavia
{
    public class CaltaviaAppTests
    {
        [Fact]
        public void OnCreateOpensTheDatabasesAndTracesTheStart()
        {
            var app = TestApp.Instance;

            Assert.True(File.Exists(Path.Combine(TestApp.DataFolder, "tracelog.db")));
            Assert.True(File.Exists(Path.Combine(TestApp.DataFolder, "settings.db")));
            Assert.Equal(new[] { typeof(Analytics), typeof(Crashes) }, Microsoft.AppCenter.AppCenter.StartedServices);
            app.SettingsDB.SetString("panelist", "P1");
            Assert.Equal("P1", app.SettingsDB.GetString("panelist"));

            using var folder = new TempFolder();
            Assert.True(app.TraceLogDB.PrepareBugReportSync(folder.File("copy.db")));
            using var copy = new TestDatabase<TraceLogDBModel>(folder.File("copy.db"));
            copy.Initialize();
            var events = copy.Run(conn => conn.Select<TraceRow>("SELECT SysEventId AS EventId, NULL AS Data FROM Report;")).Select(r => (SystemEvent)r.EventId).ToList();
            Assert.Equal(SystemEvent.AppStart, events.First());
            Assert.True(events.Count(e => e == SystemEvent.Diagnostic) >= 4);
        }

        [Fact]
        public async Task TheBluetoothDeviceScansOnlyWhileTheAdapterIsOn()
        {
            var device = TestApp.Instance.BLEDevice;
            var switchedOn = new TaskCompletionSource<bool>();
            device.StateChanged += (s, e) => switchedOn.TrySetResult(e.IsEnabled);

            Assert.False(device.IsEnabled);
            Assert.False(device.Scan());
            Assert.True(device.Enable());

            Assert.True(await switchedOn.Task.WaitAsync(TimeSpan.FromSeconds(5)));
            Assert.True(device.Scan());
            device.StopScan();
            device.Disable();
            Assert.False(device.IsEnabled);
        }
    }
}

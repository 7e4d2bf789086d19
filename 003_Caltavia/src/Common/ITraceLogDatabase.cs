using System;
using System.Threading.Tasks;

namespace Caltavia.Common
{
    /// <summary>
    /// The encrypted trace log as the app writes to it: UI, system and gateway events, retention,
    /// bug report copies and offline decryption. TraceLogDatabase is the store itself and
    /// TraceLogDatabaseProxy the front that holds calls back until the store is ready.
    /// </summary>
    public interface ITraceLogDatabase
    {
        void AddUITrace(int screenId, CaltaviaAppTrace.ScreenEvent ev, string data = null, bool sync = false);
        Task AddUITraceAsync(int screenId, CaltaviaAppTrace.ScreenEvent ev, string data = null);
        void AddSystemTrace(CaltaviaAppTrace.SystemEvent ev, string data = null, bool sync = false);
        Task AddSystemTraceAsync(CaltaviaAppTrace.SystemEvent ev, string data = null);
        void AddGatewayTrace(DateTime timestamp, int ev, int? level, string data = null, bool sync = false);
        Task AddGatewayTraceAsync(DateTime timestamp, int ev, int? level, string data = null);
        bool DecryptAll(string privateKey);
        Task<bool> DecryptAllAsync(string privateKey);
        void DeleteOutdated(Action<Guid> callback, out Guid guid);
        void DeleteOutdatedSync();
        Task DeleteOutdatedAsync();
        void PrepareBugReport(string destDbPath, Action<Guid, bool> callback, out Guid requestId);
        bool PrepareBugReportSync(string destDbPath);
        Task<bool> PrepareBugReportAsync(string destDbPath);
        void MarkAsExported(bool sync = false);
        Task MarkAsExportedAsync();
        void CancelRequest(Guid guid);
    }
}

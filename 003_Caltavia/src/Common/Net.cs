using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using Utils.Common;

#nullable enable // Only needed to hush erroneous warnings
#nullable restore

namespace System.Runtime.CompilerServices { public class IsExternalInit { } } // Hack to avoid a configuration problem with record-struct

namespace Caltavia.Common
{
	#region AbstractBLENeighbour

	public abstract class AbstractBLENeighbour : IBLENeighbour
	{
		public event EventHandler<BLEConnectionArgs>? ConnectionChanged;
		public event EventHandler<BLEServicesArgs>? ServicesDiscovered;

		public bool IsConnected { get; private set; }
		public abstract string Name { get; }
		public abstract string Id { get; }
		public abstract System.Collections.ObjectModel.ReadOnlyCollection<byte> ManufacturerData { get; }

		readonly List<IBLEService> services = new();
		protected ITraceLogDatabase TraceDB { get; }

		protected AbstractBLENeighbour() { }
		/// <summary>
		/// TraceDB stays null when the parameterless constructor is used, which is why trace writes
		/// use the null-conditional call.
		/// </summary>
		protected AbstractBLENeighbour(ITraceLogDatabase traceDb) : this() => TraceDB = traceDb;

		/// <summary>
		/// Disposes every held service, then drops all event subscribers so handlers cannot keep
		/// this object alive or be called after disposal.
		/// </summary>
		public virtual void Dispose() {
			IsConnected = false;
			lock (services) {
				services.ForEach(svc => svc.Dispose());
				services.Clear();
			}
			// Setting the events to null is allowed only inside the declaring class; derived
			// classes cannot clear them this way.
			ConnectionChanged = null;
			ServicesDiscovered = null;
		}

		public virtual bool Connect() {
			Log.Info("BLE: {{{0}}} Connect", Id);
			return true;
		}

		/// <summary>
		/// Base implementation only resets state: previously discovered services are disposed and
		/// cleared before a new discovery, and results arrive later through OnServicesDiscovered.
		/// </summary>
		public virtual bool DiscoverServices() {
			Log.Info("BLE: {{{0}}} DiscoverServices", Id);
			// The list is locked because discovery callbacks may add to it from another thread.
			lock (services) {
				services.ForEach(svc => svc.Dispose());
				services.Clear();
			}
			return true;
		}

		public virtual void Disconnect() => Log.Info("BLE: {{{0}}} Disconnect", Id);

		protected void OnConnected() {
			Log.Info("BLE: Connected to {{{0}}}", Id);
			// The trace entry is written on every callback, even a repeated one; only the state
			// change and event are deduplicated.
			TraceDB?.AddSystemTrace(CaltaviaAppTrace.SystemEvent.BLEConnection, string.Format(CaltaviaAppTrace.BLEConnectionFormat, Id, true), sync: false);
			// Connected is raised only on a false-to-true transition, so repeated platform
			// callbacks fire ConnectionChanged once.
			if (!IsConnected) {
				IsConnected = true;
				ConnectionChanged?.Invoke(this, new BLEConnectionArgs(BLEConnectionArgs.ConnectionStatus.Connected));
			}
		}

		protected void OnDisconnected() {
			Log.Info("BLE: Disconnected from {{{0}}}", Id);
			TraceDB?.AddSystemTrace(CaltaviaAppTrace.SystemEvent.BLEConnection, string.Format(CaltaviaAppTrace.BLEConnectionFormat, Id, false), sync: false);
			// Disconnected is raised only on a true-to-false transition; a disconnect before any
			// connect leaves IsConnected false and raises nothing.
			if (IsConnected) {
				IsConnected = false;
				ConnectionChanged?.Invoke(this, new BLEConnectionArgs(BLEConnectionArgs.ConnectionStatus.Disconnected));
			}
		}

		/// <summary>
		/// The parameter shadows the field, so the field is reached through this.services. Results
		/// are appended, not replaced; callers clear the list through DiscoverServices first.
		/// </summary>
		protected void OnServicesDiscovered(IEnumerable<IBLEService> services) {
			Log.Info("BLE: Discovered services of {{{0}}}: {1}", Id, string.Join(", ", services.Select(svc => svc.Id)));
			lock (this.services) {
				this.services.AddRange(services);
			}
			// Subscribers get a copy of the discovered sequence, so later changes to the internal
			// list do not show through the event args.
			ServicesDiscovered?.Invoke(this, new BLEServicesArgs(services));
		}
	}

	#endregion AbstractBLENeighbour

	#region AbstractBLEService

	public abstract class AbstractBLEService : IBLEService
	{
		public event EventHandler<BLEServiceCharacteristicsArgs>? CharacteristicsDiscovered;

		public abstract Guid Id { get; }
		public abstract IBLENeighbour Device { get; }

		readonly List<IBLECharacteristic> characteristics = new();

		protected AbstractBLEService() { }

		public virtual void Dispose() {
			lock (characteristics) {
				characteristics.ForEach(ch => ch.Dispose());
				characteristics.Clear();
			}
		}

		/// <summary>
		/// Clears and disposes old characteristics before a new discovery so results from
		/// OnCharacteristicsDiscovered are not appended to stale ones.
		/// </summary>
		public virtual bool DiscoverCharacteristics() {
			Log.Info("BLE: Discover characteristics for {0}", Id);
			lock (characteristics) {
				characteristics.ForEach(ch => ch.Dispose());
				characteristics.Clear();
			}
			return true;
		}

		/// <summary>
		/// Like OnServicesDiscovered, this appends to the field, which the parameter shadows, and
		/// passes a snapshot copy to subscribers.
		/// </summary>
		protected void OnCharacteristicsDiscovered(IEnumerable<IBLECharacteristic> characteristics) {
			Log.Info("BLE: Discovered characteristics of {{{0}}}: {1}", Id, string.Join(", ", characteristics.Select(ch => ch.Id)));
			lock (this.characteristics) {
				this.characteristics.AddRange(characteristics);
			}
			CharacteristicsDiscovered?.Invoke(this, new BLEServiceCharacteristicsArgs(this, characteristics));
		}

		/// <summary>
		/// Services compare equal by Id alone; passing null throws a NullReferenceException rather
		/// than returning false.
		/// </summary>
		public bool Equals(IBLEService? other) => Id.Equals(other!.Id);
		/// <summary>
		/// The parameter is ignored; the hash always comes from this instance's Id.
		/// </summary>
		public int GetHashCode(IBLEService a) => Id.GetHashCode();
	}

	#endregion AbstractBLEService

	#region CaltaviaAppTrace

	public static class CaltaviaAppTrace
	{
		public enum ScreenEvent
		{
			Created,
			Recreated,
			Appeared,
			Disappeared,
			Destroyed,
			UIStateChanged,
			UpdatedFromOtherScreen,
			ActionCompleted,
			Click,
			Config,
			Focus,
			Focused,
			Input,
			MoveToScreen,
			OnNewSetting,
			StateChanged2,
		}

		public enum SystemEvent
		{
			AppStart,
			AppActive,
			AppInactive,
			UnhandledException,
			HttpIncoming,
			HttpOutgoing,
			WssIncoming,
			WssOutgoing,
			BLEScan,
			BLEPair,
			BLERx,
			BLETx,
			AppTerminated,
			WssDisconnected,
			LogError,
			BLEConnection,
			DebugEvent,
			NetworkConnectivity,
			Diagnostic,
			SysTimeUpdate,
			AppInternalDebugInfo,
			BluetoothStatusChange,
			CloudGatewayStateChange,
			DcrStatusChange,
			DebugTrace,
			GatewayCert,
			InboundMessage,
			NONE,
			OAuth,
			OAuthRequest,
			TimeZone,
			TokenRefresh,
			TokenRefreshBegin,
			URL,
		}

		public enum TraceOS
		{
			[String("droid")] Android,
			[String("ios")] IOS,
		}

		public const string AppStartFormat = "ver:{0},hw:{1},os:{2}";
		/// <summary>
		/// Doubled braces are literal braces, so Id "abc" with true formats as
		/// "id:{abc},conn:True".
		/// </summary>
		public const string BLEConnectionFormat = "id:{{{0}}},conn:{1}";
		public const string BugReportFormat = "bug:{0}";
		/// <summary>
		/// Doubled braces wrap the argument in literal braces, e.g. "push:{x}".
		/// </summary>
		public const string PushNotificationFormat = "push:{{{0}}}";

		public const string DataEncryptionRsaPublicKey =
@"-----BEGIN PUBLIC KEY-----
MIIBIjANBgkqhkiG9w0BAQEFAAOCAQ8AMIIBCgKCAQEAmjL/P7VXwcwcM0el051m
OBF+1rSGFZcFAl3312ZPlWggN2n5hm/1Z4QO0VBDvvv++ExW79PxiKlJUzJd/bE+
zPlXqrjNjlElSWu314IQj+8pzxYvO83X0o4r/SuBk3mrko0Mh0XmIvcwqHcgVxaK
DN9VM5UFcqUcsDGBc91QPletWVD5G7XUJFk+hEEDkpp2lGfuVXlz1c7Jgv7GKzEE
Z6Mf61I02CAvBfbz8cnebOejF39Kv3nxPonu7qbIo0HLlrvVMtggJwo14LFWhvoL
AlFo++UqW8mzVzcdBYHbHIWwkbagXk6fBhnc3UmyzTf9DC0dqX+bzR1E3nP6G3ia
WQIDAQAB
-----END PUBLIC KEY-----
";

		/// <summary>
		/// Trace entries are kept for 7 days; exported ones for 2 days.
		/// </summary>
		public static readonly TimeSpan KeepTraceInterval = TimeSpan.FromDays(7);
		public static readonly TimeSpan KeepExportedTraceInterval = TimeSpan.FromDays(2);
	}

	#endregion CaltaviaAppTrace

	#region LocalBTState

	public sealed class LocalBTStateArgs
	{
		public bool IsEnabled { get; private set; }
		public LocalBTStateArgs(bool enabled) => IsEnabled = enabled;
	}

	#endregion LocalBTState

	#region BLEConnectionArgs

	public sealed class BLEConnectionArgs
	{
		public enum ConnectionStatus
		{
			Disconnected,
			Connected,
		}

		public ConnectionStatus Status { get; private set; }
		public BLEConnectionArgs(ConnectionStatus status) => Status = status;
	}

	#endregion BLEConnectionArgs

	#region BLEServicesArgs

	public sealed class BLEServicesArgs
	{
		public System.Collections.ObjectModel.ReadOnlyCollection<IBLEService> Services { get; private set; }
		/// <summary>
		/// The sequence is copied with ToList, so a lazy or later-mutated source does not change
		/// what handlers see.
		/// </summary>
		public BLEServicesArgs(IEnumerable<IBLEService> services) => Services = services.ToList().AsReadOnly();
	}

	#endregion BLEServicesArgs

	#region BLEServiceCharacteristicsArgs

	public sealed class BLEServiceCharacteristicsArgs
	{
		public IBLEService Service { get; private set; }
		public System.Collections.ObjectModel.ReadOnlyCollection<IBLECharacteristic> Characteristics { get; private set; }
		public BLEServiceCharacteristicsArgs(IBLEService service, IEnumerable<IBLECharacteristic> characteristics) {
			Service = service;
			Characteristics = characteristics.ToList().AsReadOnly();
		}
	}

	#endregion BLEServiceCharacteristicsArgs

	#region BLECharacteristicChangedArgs

	public sealed class BLECharacteristicChangedArgs
	{
		public IBLECharacteristic Characteristic { get; private set; }
		public byte[] Value { get; private set; }
		public BLECharacteristicChangedArgs(IBLECharacteristic ch, IEnumerable<byte> value) {
			Characteristic = ch;
			// The value is copied into a new array at construction.
			Value = value.ToArray();
		}
	}

	#endregion BLECharacteristicChangedArgs

	#region BLECharacteristicWriteArgs

	public sealed class BLECharacteristicWriteArgs
	{
		public IBLECharacteristic Characteristic { get; private set; }
		public bool IsSuccess { get; private set; }
		public BLECharacteristicWriteArgs(IBLECharacteristic ch, bool isSuccess) {
			Characteristic = ch;
			IsSuccess = isSuccess;
		}
	}

	#endregion BLECharacteristicWriteArgs

	#region BLECharacteristicReadArgs

	public sealed class BLECharacteristicReadArgs
	{
		public IBLECharacteristic Characteristic { get; private set; }
		public bool IsSuccess { get; private set; }
		public byte[]? Value { get; private set; }
		public BLECharacteristicReadArgs(IBLECharacteristic ch, bool isSuccess, IEnumerable<byte>? value = null) {
			Characteristic = ch;
			IsSuccess = isSuccess;
			// Value stays null when no data is passed, typically with a failed read.
			Value = value?.ToArray();
		}
	}

	#endregion BLECharacteristicReadArgs

	#region BLECharacteristicNotifyStateChangedArgs

	public sealed class BLECharacteristicNotifyStateChangedArgs
	{
		public IBLECharacteristic Characteristic { get; private set; }
		public bool IsNotifying { get; private set; }
		public bool IsSuccess { get; private set; }
		public BLECharacteristicNotifyStateChangedArgs(IBLECharacteristic ch, bool isNotifying, bool isSuccess) {
			Characteristic = ch;
			IsSuccess = isSuccess;
			IsNotifying = isNotifying;
		}
	}

	#endregion BLECharacteristicNotifyStateChangedArgs

	#region BLEBondStateArgs

	public sealed class BLEBondStateArgs
	{
		public IBLENeighbour Device { get; private set; }
		public bool IsBonded { get; private set; }
		public BLEBondStateArgs(IBLENeighbour device, bool isBonded) {
			Device = device;
			IsBonded = isBonded;
		}
	}

	#endregion BLEBondStateArgs

	#region AbstractHttpResponse

	[DataContract]
	public abstract class AbstractHttpResponse
	{
		/// <summary>
		/// These fields hold transport metadata and are excluded from DataContract serialization,
		/// so they never come from or go into the JSON body.
		/// </summary>
		[IgnoreDataMember] public System.Net.WebExceptionStatus HttpStatus { get; set; }
		[IgnoreDataMember] public System.Net.HttpStatusCode? StatusCode { get; set; }
		[IgnoreDataMember] public Dictionary<string, string>? Headers { get; set; }
		[IgnoreDataMember] public string? Raw { get; set; }
		[IgnoreDataMember] public TimeSpan Elapsed { get; set; }

		protected AbstractHttpResponse() { }
		/// <summary>
		/// Copies the metadata of another response; Headers is copied into a new dictionary so the
		/// two responses do not share one. HttpStatus is not among the copied fields.
		/// </summary>
		protected AbstractHttpResponse(AbstractHttpResponse copy) {
			StatusCode = copy.StatusCode;
			Headers = copy.Headers?.ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
			Raw = copy.Raw;
			Elapsed = copy.Elapsed;
		}
	}

	#endregion AbstractHttpResponse
}

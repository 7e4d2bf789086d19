using System;
using System.Collections.ObjectModel;
using Utils.Common;

namespace Caltavia.Common
{
    /// <summary>
    /// A remote BLE peripheral: connection, service discovery and the manufacturer data it
    /// advertised.
    /// </summary>
    public interface IBLENeighbour : IDisposable
    {
        event EventHandler<BLEConnectionArgs> ConnectionChanged;
        event EventHandler<BLEServicesArgs> ServicesDiscovered;

        bool IsConnected { get; }
        string Name { get; }
        string Id { get; }
        ReadOnlyCollection<byte> ManufacturerData { get; }

        bool Connect();
        bool DiscoverServices();
        void Disconnect();
    }

    public interface IBLENeighbourPairingHandler
    {
        event EventHandler<BLEBondStateArgs> BondStateChanged;

        bool IsBonded { get; }
    }

    /// <summary>
    /// A GATT service of a neighbour; services are equal when their ids are.
    /// </summary>
    public interface IBLEService : IDisposable, IEquatable<IBLEService>
    {
        event EventHandler<BLEServiceCharacteristicsArgs> CharacteristicsDiscovered;

        Guid Id { get; }
        IBLENeighbour Device { get; }

        bool DiscoverCharacteristics();
    }

    public interface IBLECharacteristic : IDisposable
    {
        event EventHandler<BLECharacteristicChangedArgs> ValueChanged;
        event EventHandler<BLECharacteristicWriteArgs> WriteCompleted;
        event EventHandler<BLECharacteristicReadArgs> ReadCompleted;
        event EventHandler<BLECharacteristicNotifyStateChangedArgs> NotifyStateChanged;

        Guid Id { get; }
        IBLEService Service { get; }
        bool IsNotifying { get; }

        void SetNotify(bool enabled);
        bool Write(byte[] data);
        bool Read();
    }

    /// <summary>
    /// This device's own Bluetooth adapter: switching it on and off, and scanning for neighbours.
    /// </summary>
    public interface ILocalBLEDevice : IDisposable
    {
        event EventHandler<LocalBTStateArgs> StateChanged;
        event EventHandler<IBLENeighbour> NeighbourScanned;

        bool IsEnabled { get; }

        bool Enable();
        void Disable();
        bool Scan();
        void StopScan();
    }

    /// <summary>
    /// The platform-free part of a local BLE device: the base operations only log, and the
    /// platform raises the state and scan events through OnEnabled, OnDisabled and
    /// OnNeighbourScanned.
    /// </summary>
    public abstract class AbstractLocalBLEDevice : ILocalBLEDevice
    {
        public event EventHandler<LocalBTStateArgs> StateChanged;
        public event EventHandler<IBLENeighbour> NeighbourScanned;

        protected ITraceLogDatabase TraceDB { get; }

        public abstract bool IsEnabled { get; }

        protected AbstractLocalBLEDevice(ITraceLogDatabase traceDb) => TraceDB = traceDb;

        public virtual bool Enable()
        {
            Log.Info("BLE: Enable");
            return true;
        }

        public virtual void Disable() => Log.Info("BLE: Disable");

        public virtual bool Scan()
        {
            Log.Info("BLE: Scan");
            return true;
        }

        public virtual void StopScan() => Log.Info("BLE: Stop scan");

        public virtual void Dispose()
        {
        }

        protected void OnEnabled() => StateChanged?.Invoke(this, new LocalBTStateArgs(true));

        protected void OnDisabled() => StateChanged?.Invoke(this, new LocalBTStateArgs(false));

        protected void OnNeighbourScanned(IBLENeighbour neighbour) => NeighbourScanned?.Invoke(this, neighbour);
    }
}

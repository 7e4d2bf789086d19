/*
 * Wraps one Android GATT characteristic behind the platform-neutral IBLECharacteristic interface.
 * Reads, writes and notification changes go through the owning BLEService, which forwards them to
 * its BLENeighbour. Results come back as device-wide events that carry the raw GATT
 * characteristic. Each wrapper attaches to those service events only while it has handlers of its
 * own, and it keeps only callbacks whose UUID matches its own. Read and Write return only whether
 * the request was queued; the outcome arrives later through ReadCompleted or WriteCompleted.
 */
using System;
using Android.Bluetooth;
using Caltavia.Common;
using Utils.Common;

namespace Caltavia.Android
{
    public class BLECharacteristic : IBLECharacteristic, IDisposable, IEquatable<BLECharacteristic>
    {
        private readonly BluetoothGattCharacteristic characteristic;
        private readonly BLEService service;
        public event EventHandler<BLECharacteristicNotifyStateChangedArgs> NotifyStateChanged;

        /// <summary>
        /// Backing handler list for ValueChanged. The service event is hooked when the first
        /// handler is added and unhooked when the last one is removed, so a wrapper with no
        /// listeners gets no device-wide change callbacks.
        /// </summary>
        private EventHandler<BLECharacteristicChangedArgs> valueChangedEvent;
        public event EventHandler<BLECharacteristicChangedArgs> ValueChanged
        {
            add {
                if (valueChangedEvent == null)
                    service.CharacteristicChanged += OnCharacteristicChanged;
                valueChangedEvent += value;
            }
            remove {
                // Removing a handler while the list is empty does nothing, so the service event is
                // never unhooked twice.
                if (valueChangedEvent != null)
                {
                    valueChangedEvent -= value;
                    if (valueChangedEvent == null)
                        service.CharacteristicChanged -= OnCharacteristicChanged;
                }
            }
        }

        /// <summary>
        /// Same attach-on-first and detach-on-last scheme as valueChangedEvent, applied to the
        /// service's write-completion event.
        /// </summary>
        private EventHandler<BLECharacteristicWriteArgs> writeCompletedEvent;

        public event EventHandler<BLECharacteristicWriteArgs> WriteCompleted
        {
            add
            {
                if (writeCompletedEvent == null)
                    service.WriteCharacteristicCompleted += OnCharacteristicWritten;
                writeCompletedEvent += value;
            }
            remove
            {
                if (writeCompletedEvent != null)
                {
                    writeCompletedEvent -= value;
                    if (writeCompletedEvent == null)
                        service.WriteCharacteristicCompleted -= OnCharacteristicWritten;
                }
            }
        }

        /// <summary>
        /// Same attach-on-first and detach-on-last scheme, applied to the service's read-completion
        /// event.
        /// </summary>
        private EventHandler<BLECharacteristicReadArgs> readCompletedEvent;

        public event EventHandler<BLECharacteristicReadArgs> ReadCompleted
        {
            add
            {
                if (readCompletedEvent == null)
                    service.ReadCharacteristicCompleted += OnCharacteristicRead;
                readCompletedEvent += value;
            }
            remove
            {
                if (readCompletedEvent != null)
                {
                    readCompletedEvent -= value;
                    if (readCompletedEvent == null)
                        service.ReadCharacteristicCompleted -= OnCharacteristicRead;
                }
            }
        }

        public BLECharacteristic(BLEService service, BluetoothGattCharacteristic characteristic)
        {
            this.characteristic = characteristic;
            this.service = service;
        }

        /// <summary>
        /// Built from the UUID's string form, so two wrappers of the same platform characteristic
        /// yield equal Guids. Equals and GetHashCode rest on this value alone.
        /// </summary>
        public Guid Id => new Guid(characteristic.Uuid.ToString());
        public IBLEService Service => service;
        public bool IsNotifying { get; private set; }

        public override bool Equals(object obj)
        {
            return obj is BLECharacteristic ch && Equals(ch);
        }



        public override int GetHashCode() => Id.GetHashCode();

        public bool Equals(BLECharacteristic other) => Equals(Id, other.Id);

        /// <summary>
        /// Turns notification off on the device whether or not SetNotify turned it on. Handlers
        /// attached to the service events stay in place.
        /// </summary>
        public void Dispose()
        {
            service.UnsubscribeForGattNotifiication(characteristic);
        }

        public void SetNotify(bool enabled)
        {
            // A request for the current state is ignored and raises no event.
            if (IsNotifying != enabled)
            {
                bool res = enabled 
                    ? service.SubscribeForGattNotification(characteristic)
                    : service.UnsubscribeForGattNotifiication(characteristic);
                // IsNotifying is true only when enabling succeeded. Enabling with a failed
                // subscribe gives IsNotifying false and success false. Disabling sets it false
                // even when the unsubscribe call fails, and the event's third argument reports
                // that failure.
                IsNotifying = enabled && res;
                NotifyStateChanged?.Invoke(this, new BLECharacteristicNotifyStateChangedArgs(this, IsNotifying, res));
            }
        }

        private void OnCharacteristicChanged(object sender, BluetoothGattCharacteristic ch)
        {
            // The service event fires for every characteristic of the device, so only callbacks
            // for this wrapper's UUID are passed on.
            if (characteristic.Uuid.Equals(ch.Uuid))
                valueChangedEvent?.Invoke(this, new BLECharacteristicChangedArgs(this, ch.GetValue()));
        }

        public bool Write(byte[] data)
        {
            var res = service
                .WriteCharacteristic(characteristic, data);
            // The payload is logged as comma-separated decimal byte values; for example, bytes
            // 0x01 and 0xFF appear as "1,255".
            Log.Info("BLE: Characteristic {{{0}}} write: {{{1}}}, result = {2}", Id.ToString(), String.Join(",", System.Linq.Enumerable.Select(data, b => System.Convert.ToInt32(b).ToString())), res);
            return res;
        }

        private void OnCharacteristicWritten(object sender, (BluetoothGattCharacteristic characteristic, GattStatus status) args)
        {
            // Completion callbacks are device-wide; the UUID check drops those for other
            // characteristics. Success means the status is exactly GattStatus.Success.
            if (characteristic.Uuid.Equals(args.characteristic.Uuid))
            {
                writeCompletedEvent?.Invoke(
                    this, 
                    new BLECharacteristicWriteArgs(this, args.status == GattStatus.Success));
            }
        }

        public bool Read()
        {
            var res = service.ReadCharacteristic(
                characteristic); 
            Log.Info("BLE: Characteristic {{{0}}} read: result = {1}", Id.ToString(), res);
            return res;
        }

        private void OnCharacteristicRead(object sender, (BluetoothGattCharacteristic characteristic, GattStatus status) args)
        {
            if (characteristic.Uuid.Equals(args.characteristic.Uuid))
            {
                // The value comes from the characteristic object in the callback. It is passed on
                // even when the status reports failure.
                readCompletedEvent?.Invoke(
                    this,
                    new BLECharacteristicReadArgs(
                        this, 
                        args.status == GattStatus.Success,
                        args.characteristic.GetValue()));
            }
        }

    }
}

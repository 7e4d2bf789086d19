/*
 * Adapts one Android GATT service to AbstractBLEService. It keeps no connection of its own: its
 * events and its read, write and subscribe calls all go straight to the owning BLENeighbour. As a
 * result, handlers added here are registered on the neighbour and receive callbacks for every
 * characteristic of the device. DiscoverCharacteristics wraps the characteristics the platform
 * service object already holds instead of asking the device again.
 */
using Android.Bluetooth;
using Java.Lang;
using Java.Util;
using Caltavia.Common;
using System;
using System.Linq;

namespace Caltavia.Android
{
    /// <summary>
    /// Android BLE service class
    /// </summary>
    public sealed class BLEService : AbstractBLEService
    {
        private readonly BluetoothGattService gattService;
        private readonly BLENeighbour device;
        /// <summary>
        /// Built from the UUID's string form, so wrappers of the same platform service yield equal
        /// Guids.
        /// </summary>
        public override Guid Id => new Guid(gattService.Uuid.ToString());
        public override IBLENeighbour Device => device;

        public BLEService(BLENeighbour device, BluetoothGattService svc)
        {
            this.device = device;
            this.gattService = svc;
        }

        /// <summary>
        /// Adding a handler here subscribes it directly on the neighbour; removing it unsubscribes
        /// it there. BLECharacteristic supplies its own handler and filters by UUID.
        /// </summary>
        public event EventHandler<BluetoothGattCharacteristic> CharacteristicChanged { add { device.CharacteristicChanged += value; } remove { device.CharacteristicChanged -= value; } }

        public event EventHandler<(BluetoothGattCharacteristic characteristic, GattStatus status)> WriteCharacteristicCompleted {
            add { device.WriteCharacteristicCompleted += value; }
            remove { device.WriteCharacteristicCompleted -= value; }
        }

        public event EventHandler<(BluetoothGattCharacteristic characteristic, GattStatus status)> ReadCharacteristicCompleted {
            add { device.ReadCharacteristicCompleted += value; }
            remove { device.ReadCharacteristicCompleted -= value; }
        }

        public bool SubscribeForGattNotification(BluetoothGattCharacteristic ch) => device.SubscribeForGattNotification(ch);
        /// <summary>
        /// Forwards to the neighbour's UnsubscribeForGattNotification. The wrapper's own name
        /// stands as written, and BLECharacteristic calls it by that name.
        /// </summary>
        public bool UnsubscribeForGattNotifiication(BluetoothGattCharacteristic ch) => device.UnsubscribeForGattNotification(ch);


        public override bool DiscoverCharacteristics()
        {
            // Runs only if the base check passes. Each call builds new BLECharacteristic objects
            // from the platform list without contacting the device.
            var res = base.DiscoverCharacteristics();
            if (res)
            {
                var characteristicList =
                    gattService.Characteristics
                        .Select(ch => new BLECharacteristic(this, ch))
                        .ToList();

                OnCharacteristicsDiscovered(characteristicList);
            }
            return res;
        }

        public bool WriteCharacteristic(BluetoothGattCharacteristic ch, byte[] data) => device.WriteCharacteristic(ch, data);

        public bool ReadCharacteristic(BluetoothGattCharacteristic ch) => device.ReadCharacteristic(ch);
    }
}

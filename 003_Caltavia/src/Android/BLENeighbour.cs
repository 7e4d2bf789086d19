/*
 * Represents one scanned Android Bluetooth device and owns its BluetoothGatt connection. Connect
 * first tries to remove an existing bond. If that succeeds, the GATT connection is opened later,
 * when the bond-state broadcast arrives; otherwise it is opened at once. The gatt field is shared
 * with the Android GATT callback thread and guarded by gattLock. It is closed and cleared on
 * Disconnected or Dispose, and while it is null the read, write and subscription methods return
 * false. GattCallback and BTBondReceiver hold the neighbour only weakly. They turn Android
 * callbacks into base-class notifications and into the events that BLEService and
 * BLECharacteristic listen to.
 */
using System;
using Android.Bluetooth;
using Android.Content;
using Android.Runtime;
using Java.Util;
using Caltavia.Common;
using Java.Lang;
using Utils.Common;
using System.Linq;
using System.Collections.ObjectModel;

namespace Caltavia.Android
{
    /// <summary>
    /// Android BLE neighbour class
    /// </summary>
    public sealed class BLENeighbour : AbstractBLENeighbour, IBLENeighbourPairingHandler, IDisposable
    {
        /// <summary>
        /// Descriptor that turns a characteristic's remote notifications on or off when written
        /// with EnableNotificationValue or DisableNotificationValue.
        /// </summary>
        private static readonly UUID CharacteristicUpdateDescriptorId = UUID.FromString("00002902-0000-1000-8000-00805f9b34fb");


        private readonly BluetoothDevice btDevice;
        private readonly ReadOnlyCollection<byte> manufacturerData;

        /// <summary>
        /// Held weakly so this object does not keep the Android context alive. Once the context is
        /// collected, ConnectGatt fails and the bond receiver can no longer be unregistered.
        /// </summary>
        private readonly WeakReference<Context> wContext;
        private readonly GattCallback gattCallback;
        private readonly BTBondReceiver bondReceiver;

        /// <summary>
        /// Guards gatt, which is assigned on the caller's thread and closed and cleared on the GATT
        /// callback thread.
        /// </summary>
        private readonly object gattLock = new object();

        public override string Name => btDevice.Name;

        public override string Id => btDevice.Address;

        public override ReadOnlyCollection<byte> ManufacturerData => manufacturerData;

        private BluetoothGatt gatt;

        /// <summary>
        /// Set by a successful Connect and cleared on the next bond-state change. It tells
        /// OnBondStateChanged that a bond removal belongs to a pending connection attempt.
        /// </summary>
        private bool connectionRequested;

        public event EventHandler<BLEBondStateArgs> BondStateChanged;

        public bool IsBonded => btDevice.BondState == Bond.Bonded;



        /// <summary>
        /// The ReadOnlyCollection wraps the passed array rather than copying it. A null array makes
        /// its constructor throw. The bond receiver is registered only if the context is still
        /// alive at this point.
        /// </summary>
        public BLENeighbour(WeakReference<Context> wCtx, BluetoothDevice neighbour, byte[] manufacturerData, Caltavia.Common.ITraceLogDatabase traceDb) : base(traceDb)
        {
            btDevice = neighbour;
            wContext = wCtx;
            gattCallback = new GattCallback(this);
            this.manufacturerData = new ReadOnlyCollection<byte>(manufacturerData);
            bondReceiver = new BTBondReceiver(this);

            if (wCtx.TryGetTarget(out var ctx))
            {
                var bondIntentFilter = new IntentFilter();
                bondIntentFilter.AddAction(BluetoothDevice.ActionBondStateChanged);

                ctx.RegisterReceiver(bondReceiver, bondIntentFilter);
            }
        }


        public override void Dispose()
        {
            // The base class is disposed first. Then the connection is closed under the lock, so a
            // concurrent disconnect callback cannot use or clear a half-closed gatt.
            base.Dispose();

            lock(gattLock)
            {
                if(gatt!=null)
                {
                    gatt.Close();
                    gatt = null;
                }
            }

            if (wContext.TryGetTarget(out var ctx))
            {
                ctx.UnregisterReceiver(bondReceiver);
            }
        }

        private sealed class BTBondReceiver : BroadcastReceiver
        {
            /// <summary>
            /// Weak, so a registered receiver does not keep a disposed neighbour alive. Broadcasts
            /// that arrive after collection are logged and ignored.
            /// </summary>
            private readonly WeakReference<BLENeighbour> wDevice;

            public BTBondReceiver(BLENeighbour device)
            {
                wDevice = new WeakReference<BLENeighbour>(device);
            }

            public override void OnReceive(Context context, Intent intent)
            {
                if (!wDevice.TryGetTarget(out var device))
                {
                    Log.Error("BLE: device is inaccessible");
                    return;
                }

                if (string.Equals(BluetoothDevice.ActionBondStateChanged, intent.Action))
                {
                    var changedDevice = intent.GetParcelableExtra(BluetoothDevice.ExtraDevice) as BluetoothDevice;

                    // Bond broadcasts cover every device on the phone, so only the one whose
                    // address equals this neighbour's Id is handled.
                    if (changedDevice.Address.Equals(device.Id))
                    {
                        // The state extra is read with a default of 0 and cast to Bond. Only
                        // Bond.Bonded is reported as bonded.
                        var bondState = (Bond)System.Enum.ToObject(typeof(Bond), intent.GetIntExtra(BluetoothDevice.ExtraBondState, 0));
                        Log.Info("BLE: Device {{{0}}} bond state changed: {1}", changedDevice.Address, bondState);
                        device.OnBondStateChanged(bondState == Bond.Bonded);
                    }
                }
            }
        }

        public override bool Connect()
        {
            bool r = base.Connect();
            if (r)
            {
                connectionRequested = true;
                // Short-circuit order matters. When RemoveBond returns true, ConnectGatt is not
                // called here; the connection opens in OnBondStateChanged after the bond
                // broadcast. When removal returns false or throws, ConnectGatt runs immediately
                // and its result becomes Connect's result.
                return RemoveBond() || ConnectGatt();
            }
            else
            {
                return r;
            }
        }

        public override void Disconnect()
        {
            base.Disconnect();
            try {
                lock (gattLock) {
                    // Only asks for the disconnect. The gatt object is closed and cleared later,
                    // in OnConnectionStateChange, when Disconnected arrives.
                    if (gatt != null) gatt.Disconnect();
                }
            } catch (System.Exception e) {
                Log.Error("BLE: Cannot disconnect from {{{0}}}: {1}", Id, e.Message);
            }
        }

        private bool ConnectGatt()
        {
            var result = true;
            try {
                if (wContext.TryGetTarget(out var ctx)) {
                    // autoConnect is false. The connection outcome arrives through gattCallback,
                    // and only the assignment to gatt is made under the lock.
                    var xgatt = btDevice.ConnectGatt(ctx, false, gattCallback);
                    lock (gattLock) {
                        gatt = xgatt;
                    }
                } else {
                    Log.Error("BLE: Context is stale, cannot connect to {0}", Id);
                    result = false;
                }
            } catch (System.Exception e) {
                Log.Error("BLE: Cannot connect to {{{0}}}: {1}", Id, e.Message);
                result = false;
            }
            return result;
        }

        private bool RemoveBond()
        {
            Log.Info("BLE: {{{0}}} Remove bond", Id);
            var result = true;
            try
            {
                // removeBond is looked up by name and invoked through Java reflection. The result
                // is true only when the call returns a Java Boolean holding true; any exception
                // gives false.
                var nativeMethod = btDevice.Class.GetMethod("removeBond", null);
                var ret = nativeMethod.Invoke(btDevice);
                result = ret is Java.Lang.Boolean b && b.BooleanValue();
            }
            catch (System.Exception e)
            {
                Log.Error("Cannot remove bonded deivce: {0}", e.Message);
                result = false;
            }
            return result;
        }

        public override bool DiscoverServices()
        {
            var r = base.DiscoverServices();
            if (r)
            {
                lock (gattLock)
                {
                    // With no gatt, the base result is returned unchanged. Otherwise the platform
                    // call decides, and the services are reported later through
                    // GattCallback.OnServicesDiscovered.
                    if(gatt!=null) r = gatt.DiscoverServices();
                }
            }
            return r;
        }


        /// <summary>
        /// Three steps, in order: enable local routing of notifications, set the descriptor value,
        /// then write the descriptor to the device. A false from any step becomes an exception, so
        /// the catch logs which step failed and returns false. A missing gatt or descriptor also
        /// returns false. A true result means only that the descriptor write was queued.
        /// </summary>
        public bool SubscribeForGattNotification(BluetoothGattCharacteristic ch)
        {
            var res = false;
            Log.Info("Subscribe for characteristic change: {0}", ch.Uuid.ToString());
            lock (gattLock)
            {
                if (gatt != null)
                {
                    var updateDescriptor = ch.GetDescriptor(CharacteristicUpdateDescriptorId);
                    if (updateDescriptor != null)
                    {
                        try {
                            if (!gatt.SetCharacteristicNotification(ch, true))
                                throw new System.AccessViolationException("BLE: Cannot set characteristic notification");
                            if (!updateDescriptor.SetValue(BluetoothGattDescriptor.EnableNotificationValue.ToArray()))
                                throw new System.AccessViolationException("BLE: Cannot set descriptor value");
                            if (!gatt.WriteDescriptor(updateDescriptor))
                                throw new System.AccessViolationException("BLE: Cannot write descriptor");
                            Log.Info("Subscribed successfully");
                            res = true;
                        }
                        catch (System.AccessViolationException e)
                        {
                            Log.Error("Cannot subscribe for characteristic change: {0}", e.Message);
                            res = false;
                        }
                    }
                    else Log.Warning("No descriptor, subscription failed");
                }
                else Log.Warning("GATT is not connected, subscription failed");
            }
            return res;
        }

        /// <summary>
        /// Mirror of SubscribeForGattNotification. It stops local routing first, then writes the
        /// disable value, and it returns false on a missing gatt, a missing descriptor or any
        /// failed step.
        /// </summary>
        public bool UnsubscribeForGattNotification(BluetoothGattCharacteristic ch)
        {
            var res = false;
            Log.Info("Unsubscribe for characteristic change: {0}", ch.Uuid.ToString());
            lock(gattLock)
            {
                if (gatt != null)
                {
                    var updateDescriptor = ch.GetDescriptor(CharacteristicUpdateDescriptorId);
                    if (updateDescriptor != null)
                    {
                        try {
                            if (!gatt.SetCharacteristicNotification(ch, false))
                                throw new System.AccessViolationException("BLE: Cannot unset characteristic notification");
                            if (!updateDescriptor.SetValue(BluetoothGattDescriptor.DisableNotificationValue.ToArray()))
                                throw new System.AccessViolationException("BLE: Cannot unset descriptor value");
                            if (!gatt.WriteDescriptor(updateDescriptor))
                                throw new System.AccessViolationException("BLE: Cannot write descriptor");

                            Log.Info("Unsubscribed successfully");
                            res = true;
                        }
                        catch (System.AccessViolationException e)
                        {
                            Log.Warning("Cannot unsubscribe for characteristic change: {0}", e.Message);
                            res = false;
                        }
                    } else Log.Warning("No descriptor, unsubscription failed");
                }
                else Log.Warning("GATT is not connected, unsubscription failed");
            }
            return res;
        }

        /// <summary>
        /// Raised on the GATT callback thread for every characteristic of the device. Subscribers
        /// that care about one characteristic must compare UUIDs.
        /// </summary>
        public event EventHandler<BluetoothGattCharacteristic> CharacteristicChanged;
        private void OnCharacteristicChanged(BluetoothGattCharacteristic ch)
        {
            CharacteristicChanged?.Invoke(this, ch);
        }

        public bool WriteCharacteristic(BluetoothGattCharacteristic ch, byte[] data)
        {
            lock(gattLock)
            {
                if (gatt == null) return false;
                // The data is stored on the shared characteristic object before the write is
                // queued. True means queued, not delivered; the result arrives through
                // WriteCharacteristicCompleted.
                ch.SetValue(data);
                return gatt.WriteCharacteristic(ch);
            }
        }

        public bool ReadCharacteristic(BluetoothGattCharacteristic ch)
        {
            lock(gattLock)
            {
                if (gatt == null) return false;
                // True means only that the read was queued. The value arrives through
                // ReadCharacteristicCompleted.
                return gatt.ReadCharacteristic(ch);
            }
        }

        /// <summary>
        /// Raised with the characteristic and status for every completed write on this device,
        /// whatever the status.
        /// </summary>
        public event EventHandler<(BluetoothGattCharacteristic characteristic, GattStatus status)> WriteCharacteristicCompleted;
        private void OnCharacteristicWritten(BluetoothGattCharacteristic ch, GattStatus status) => WriteCharacteristicCompleted?.Invoke(this, (ch, status));

        public event EventHandler<(BluetoothGattCharacteristic characteristic, GattStatus status)> ReadCharacteristicCompleted;
        private void OnCharacteristicRead(BluetoothGattCharacteristic ch, GattStatus status) => ReadCharacteristicCompleted?.Invoke(this, (ch, status));

        /// <summary>
        /// Bonding state changed method
        /// </summary>
        /// <param name="isBonded"></param>
        private void OnBondStateChanged(bool isBonded)
        {
            Log.Info("BLE: Bond state changed: {0}", isBonded);
            // Reconnects only if Connect set connectionRequested and the device is now unbonded,
            // meaning the bond removal finished. For example: Connect, then RemoveBond returns
            // true, then the broadcast reports None, then ConnectGatt runs. Any bond change clears
            // the flag, so later changes do not reconnect.
            if (this.connectionRequested && !this.IsBonded)
            {
                ConnectGatt();
            }
            this.connectionRequested = false;
            BondStateChanged?.Invoke(this, new BLEBondStateArgs(this, isBonded));
        }

        /// <summary>
        /// GATT callback
        /// </summary>
        private sealed class GattCallback : BluetoothGattCallback
        {
            /// <summary>
            /// Held weakly so pending platform callbacks do not keep the neighbour alive. Callbacks
            /// that arrive after collection are logged and dropped.
            /// </summary>
            private readonly WeakReference<BLENeighbour> wNeighbour;

            public GattCallback(BLENeighbour neighbour) => wNeighbour = new WeakReference<BLENeighbour>(neighbour);

            /// <summary>
            /// On neighbour state changed callback
            /// </summary>
            /// <param name="gatt"></param>
            /// <param name="status"></param>
            /// <param name="newState"></param>
            public override void OnConnectionStateChange(BluetoothGatt gatt, [GeneratedEnum] GattStatus status, [GeneratedEnum] ProfileState newState)
            {
                if (!wNeighbour.TryGetTarget(out var neighbour))
                {
                    Log.Error("BLE: GattCallback: Neighbour object is stale");
                    return;
                }
                // States other than Connected and Disconnected are ignored. On disconnect, gatt is
                // closed and cleared before the base class is notified, so a later Connect starts
                // with a fresh connection.
                switch (newState)
                {
                    case ProfileState.Connected:
                        neighbour.OnConnected();
                        break;
                    case ProfileState.Disconnected:
                        lock(neighbour.gattLock) {
                            neighbour.gatt?.Close();
                            neighbour.gatt = null;
                        }
                        neighbour.OnDisconnected();
                        break;
                }
            }

            public override void OnServicesDiscovered(BluetoothGatt gatt, [GeneratedEnum] GattStatus status)
            {
                if (!wNeighbour.TryGetTarget(out var neighbour))
                {
                    Log.Error("BLE: GattCallback: Neighbour object is stale");
                    return;
                }


                // A failed discovery is only logged. Whatever gatt.Services holds is still
                // reported.
                if (status != GattStatus.Success)
                    Log.Error("BLE: service discovery failed with error code {0}", status);
                // The query is deferred, so new BLEService wrappers are created each time the base
                // class enumerates it.
                neighbour.OnServicesDiscovered(
                        from svc in gatt.Services.Cast<BluetoothGattService>()
                        select new BLEService(neighbour, svc));
            }

            public override void OnCharacteristicChanged(BluetoothGatt gatt, BluetoothGattCharacteristic characteristic)
            {
                if (!wNeighbour.TryGetTarget(out var neighbour))
                {
                    Log.Error("BLE: OnCharacteristicChanged - GattCallback: Neighbour object is stale");
                    return;
                }
                neighbour.OnCharacteristicChanged(characteristic);
            }

            public override void OnCharacteristicWrite(BluetoothGatt gatt, BluetoothGattCharacteristic characteristic, [GeneratedEnum] GattStatus status)
            {
                Log.Info("BLE: Characteristic {0} write status = {1}", characteristic.Uuid.ToString(), status);
                if (!wNeighbour.TryGetTarget(out var neighbour))
                {
                    Log.Error("BLE: GattCallback: Neighbour object is stale");
                    return;
                }

                // The status is forwarded unchanged after logging; BLECharacteristic turns it into
                // a success flag.
                if (status != GattStatus.Success)
                    Log.Error("BLE: write characteristic failed with status code {0}", status);

                neighbour.OnCharacteristicWritten(characteristic, status);
                
            }

            public override void OnCharacteristicRead(BluetoothGatt gatt, BluetoothGattCharacteristic characteristic, [GeneratedEnum] GattStatus status)
            {
                Log.Info("BLE: Characteristic {0} read status = {1}", characteristic.Uuid.ToString(), status);
                if (!wNeighbour.TryGetTarget(out var neighbour))
                {
                    Log.Error("BLE: GattCallback: Neighbour object is stale");
                    return;
                }

                // The status is forwarded unchanged after logging, along with the characteristic
                // that holds the read value.
                if (status != GattStatus.Success)
                    Log.Error("BLE: read characteristic failed with status code {0}", status);

                neighbour.OnCharacteristicRead(characteristic, status);
            }
        }
    }
}

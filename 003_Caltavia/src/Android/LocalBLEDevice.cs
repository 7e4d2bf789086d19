/*
 * Controls the phone's Bluetooth adapter for the platform-neutral layer. It switches the adapter
 * on and off, follows the adapter's state through a broadcast receiver, and turns scan results
 * into BLENeighbour objects. LocalBLEDevice registers the state receiver when constructed and
 * unregisters it on Dispose; On and Off states become OnEnabled and OnDisabled.
 * LocalLollipopBLEDevice adds scanning through the BluetoothLeScanner API and cannot be loaded on
 * versions before Lollipop. Each neighbour it creates shares the same weak context reference and
 * trace database.
 */
using System;
using Android.Bluetooth;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Java.Lang;
using Caltavia.Common;
using Utils.Common;

namespace Caltavia.Android
{
    /// <summary>
    /// Android BLE device controller class
    /// </summary>
    public abstract class LocalBLEDevice : AbstractLocalBLEDevice
    {
        /// <summary>
        /// Kept weakly so the device object does not keep the context alive. It is also handed to
        /// every BLENeighbour created from a scan.
        /// </summary>
        private readonly WeakReference<Context> wContext;

        protected BluetoothAdapter BTAdapter { get; }
        
        /// <summary>
        /// Reports false when the phone has no Bluetooth adapter and BTAdapter is null.
        /// </summary>
        public override bool IsEnabled => BTAdapter?.IsEnabled??false;

        /// <summary>
        /// Needs the application context to be a CaltaviaApp. Otherwise the cast gives null and the
        /// constructor throws.
        /// </summary>
        public LocalBLEDevice(Context ctx) : base((ctx.ApplicationContext as CaltaviaApp).TraceDB)
        {
            wContext = new WeakReference<Context>(ctx);
            var manager = ctx.GetSystemService(Context.BluetoothService) as BluetoothManager;
            // Null on hardware without Bluetooth.
            BTAdapter = manager.Adapter;

            btReceiver = new BTStateReceiver(this);
            var intentFilter = new IntentFilter();
            intentFilter.AddAction(BluetoothAdapter.ActionStateChanged);

            ctx.RegisterReceiver(btReceiver, intentFilter);
        }

        public override void Dispose()
        {
            if (wContext.TryGetTarget(out var ctx))
                ctx.UnregisterReceiver(btReceiver);
        }

        public override bool Enable()
        {
            // The base check runs first. BTAdapter.Enable only requests the switch; OnEnabled
            // follows when the state broadcast reports On.
            var r = base.Enable();
            if (r)
            {
                try {
                    if (!BTAdapter.IsEnabled)
                        BTAdapter.Enable();
                }
                catch (System.Exception e) {
                    Log.Error("BLE: Cannot enable Bluetooth: {0}", e.Message);
                    r = false;
                }
            }
            return r;
        }

       
        public override void Disable()
        {
            // Any exception is swallowed, so Disable never throws. OnDisabled follows when the
            // state broadcast reports Off.
            try
            {
                Log.Info("BLE: Disable");
                if (BTAdapter.IsEnabled)
                    BTAdapter.Disable();
            }
            catch
            {
            }
        }


        private void OnStateChanged(State state)
        {
            // Intermediate states such as TurningOn and TurningOff are ignored.
            switch (state)
            {
                case State.On:
                    OnEnabled();
                    break;
                case State.Off:
                    OnDisabled();
                    break;
            }
        }

        private readonly BTStateReceiver btReceiver;

        private sealed class BTStateReceiver : BroadcastReceiver
        {
            /// <summary>
            /// Weak, so a registered receiver does not keep the device alive. Broadcasts that
            /// arrive after collection are logged and ignored.
            /// </summary>
            private readonly WeakReference<LocalBLEDevice> wBT;
            
            public BTStateReceiver(LocalBLEDevice localDevice)
            {
                wBT = new WeakReference<LocalBLEDevice>(localDevice);
            }
       
            public override void OnReceive(Context context, Intent intent)
            {
                if (!wBT.TryGetTarget(out var btDevice))
                {
                    Log.Error("BLE: local device is inaccessible");
                    return;
                }

                // A missing state extra defaults to Off, which leads to OnDisabled.
                if (string.Equals(BluetoothAdapter.ActionStateChanged, intent.Action))
                    btDevice.OnStateChanged((State)System.Enum.ToObject(typeof(State), intent.GetIntExtra(BluetoothAdapter.ExtraState, (int)State.Off)));
            }

        }

        protected void OnNeighbourScanned(BluetoothDevice neighbour, byte[] manufacturerData)
        {
            // A new BLENeighbour is built for each scan result, and nothing here reuses an earlier
            // object with the same address. Each one registers its own bond receiver on the shared
            // context.
            var peer = new BLENeighbour(wContext, neighbour, manufacturerData, TraceDB);
            
            OnNeighbourScanned(peer);
        }

    }


    /// <summary>
    /// Lollipop BLE device
    /// </summary>
    public sealed class LocalLollipopBLEDevice : LocalBLEDevice
    {
        /// <summary>
        /// Throws from the type initializer on versions before Lollipop, so the first use of this
        /// class fails with a TypeInitializationException.
        /// </summary>
        static LocalLollipopBLEDevice()
        {
            if (Build.VERSION.SdkInt < BuildVersionCodes.Lollipop)
                throw new UnsupportedClassVersionError();
        }

        public LocalLollipopBLEDevice(Context ctx): base(ctx)
        {
            scanListener = new ScanListener(this);
        }
        private readonly ScanListener scanListener;
        public override bool Scan()
        {
            var r = base.Scan();
            if (r)
            {
                try {
                    // BluetoothLeScanner can be null while the adapter is off. The resulting
                    // exception is caught, logged, and Scan returns false.
                    this.BTAdapter.BluetoothLeScanner.StartScan(scanListener);
                } catch (System.Exception e) {
                    Log.Error("BLE: Cannot start scanning: {0}", e.Message);
                    r = false;
                }
            }
            return r;
        }

        public override void StopScan()
        {
            base.StopScan();
            // Skips the platform call when no scanner is available; the base state is still
            // updated.
            if (this.BTAdapter.BluetoothLeScanner != null)
                this.BTAdapter.BluetoothLeScanner.StopScan(scanListener);
        }

        private sealed class ScanListener : global::Android.Bluetooth.LE.ScanCallback
        {
            private readonly WeakReference<LocalLollipopBLEDevice> wDevice;
            public ScanListener(LocalLollipopBLEDevice bleDevice) => wDevice = new WeakReference<LocalLollipopBLEDevice>(bleDevice);
        
            public override void OnScanResult([GeneratedEnum] global::Android.Bluetooth.LE.ScanCallbackType callbackType, global::Android.Bluetooth.LE.ScanResult result)
            {
                if (!wDevice.TryGetTarget(out var device)) {
                    Log.Error("BLE: local device is stale");
                    return;
                }

                // Only the first manufacturer-specific entry's bytes are passed on, and its
                // SparseArray key is dropped. A result with no entries gives an empty array.
                device.OnNeighbourScanned(
                    result.Device, 
                    result.ScanRecord.ManufacturerSpecificData.Size() > 0
                        ? (byte[])result.ScanRecord.ManufacturerSpecificData.ValueAt(0)
                        : new byte[0]
                    );
            }
        }


    }
}

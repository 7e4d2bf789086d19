// Stand-in of Mono.Android's Android.Bluetooth: the adapter, devices and GATT types. There is no
// radio here: the adapter is on or off (initially as the ANDROID_BLUETOOTH setting says: "on" or
// "off", default off), switching it broadcasts the state change as Android does, and a scan finds
// no device, so no device, GATT connection or characteristic ever comes into being.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;

namespace Android.Bluetooth
{
    public enum State
    {
        Off = 10,
        TurningOn = 11,
        On = 12,
        TurningOff = 13,
    }

    public enum Bond
    {
        None = 10,
        Bonding = 11,
        Bonded = 12,
    }

    public enum GattStatus
    {
        Success = 0,
        Failure = 257,
    }

    public enum ProfileState
    {
        Disconnected = 0,
        Connecting = 1,
        Connected = 2,
        Disconnecting = 3,
    }

    public sealed class BluetoothManager : Java.Lang.Object
    {
        public BluetoothAdapter Adapter { get; } = new BluetoothAdapter();
    }

    public sealed class BluetoothAdapter : Java.Lang.Object
    {
        public const string ActionStateChanged = "android.bluetooth.adapter.action.STATE_CHANGED";
        public const string ExtraState = "android.bluetooth.adapter.extra.STATE";

        private readonly LE.BluetoothLeScanner scanner = new LE.BluetoothLeScanner();

        internal BluetoothAdapter()
        {
            IsEnabled = string.Equals(Environment.GetEnvironmentVariable("ANDROID_BLUETOOTH"), "on", StringComparison.OrdinalIgnoreCase);
        }

        public bool IsEnabled { get; private set; }

        /// <summary>Null while the adapter is off, as on Android.</summary>
        public LE.BluetoothLeScanner BluetoothLeScanner => IsEnabled ? scanner : null;

        public bool Enable() => SetState(true);

        public bool Disable() => SetState(false);

        public bool StartLeScan(ILeScanCallback callback) => IsEnabled;

        public void StopLeScan(ILeScanCallback callback)
        {
        }

        private bool SetState(bool enabled)
        {
            if (IsEnabled != enabled)
            {
                IsEnabled = enabled;
                Android.App.ActivityThread.SendBroadcast(new Intent(ActionStateChanged).PutExtra(ExtraState, (int)(enabled ? State.On : State.Off)));
            }
            return true;
        }

        public interface ILeScanCallback : IJavaObject
        {
            void OnLeScan(BluetoothDevice device, int rssi, byte[] scanRecord);
        }
    }

    public sealed class BluetoothDevice : Java.Lang.Object, Android.OS.IParcelable
    {
        public const string ActionBondStateChanged = "android.bluetooth.device.action.BOND_STATE_CHANGED";
        public const string ExtraDevice = "android.bluetooth.device.extra.DEVICE";
        public const string ExtraBondState = "android.bluetooth.device.extra.BOND_STATE";

        private BluetoothDevice()
        {
        }

        public string Name { get; }
        public string Address { get; }
        public Bond BondState { get; }

        public BluetoothGatt ConnectGatt(Context context, bool autoConnect, BluetoothGattCallback callback) => null;

        public int DescribeContents() => 0;

        public void WriteToParcel(Android.OS.Parcel dest, [GeneratedEnum] Android.OS.ParcelableWriteFlags flags)
        {
        }
    }

    public sealed class BluetoothGatt : Java.Lang.Object
    {
        private BluetoothGatt()
        {
        }

        public IList<BluetoothGattService> Services { get; } = new List<BluetoothGattService>();

        public void Close()
        {
        }

        public void Disconnect()
        {
        }

        public bool DiscoverServices() => false;

        public bool SetCharacteristicNotification(BluetoothGattCharacteristic characteristic, bool enable) => false;

        public bool WriteDescriptor(BluetoothGattDescriptor descriptor) => false;

        public bool WriteCharacteristic(BluetoothGattCharacteristic characteristic) => false;

        public bool ReadCharacteristic(BluetoothGattCharacteristic characteristic) => false;
    }

    public class BluetoothGattService : Java.Lang.Object
    {
        protected BluetoothGattService()
        {
        }

        public Java.Util.UUID Uuid { get; }
        public IList<BluetoothGattCharacteristic> Characteristics { get; } = new List<BluetoothGattCharacteristic>();
    }

    public class BluetoothGattCharacteristic : Java.Lang.Object
    {
        private byte[] value;

        protected BluetoothGattCharacteristic()
        {
        }

        public Java.Util.UUID Uuid { get; }

        public byte[] GetValue() => value;

        public bool SetValue(byte[] value)
        {
            this.value = value;
            return true;
        }

        public BluetoothGattDescriptor GetDescriptor(Java.Util.UUID uuid) => null;
    }

    public class BluetoothGattDescriptor : Java.Lang.Object
    {
        private byte[] value;

        protected BluetoothGattDescriptor()
        {
        }

        public static IList<byte> EnableNotificationValue => new byte[] { 1, 0 };
        public static IList<byte> DisableNotificationValue => new byte[] { 0, 0 };

        public bool SetValue(byte[] value)
        {
            this.value = value;
            return true;
        }
    }

    public abstract class BluetoothGattCallback : Java.Lang.Object
    {
        protected BluetoothGattCallback()
        {
        }

        protected BluetoothGattCallback(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public virtual void OnConnectionStateChange(BluetoothGatt gatt, [GeneratedEnum] GattStatus status, [GeneratedEnum] ProfileState newState)
        {
        }

        public virtual void OnServicesDiscovered(BluetoothGatt gatt, [GeneratedEnum] GattStatus status)
        {
        }

        public virtual void OnCharacteristicChanged(BluetoothGatt gatt, BluetoothGattCharacteristic characteristic)
        {
        }

        public virtual void OnCharacteristicWrite(BluetoothGatt gatt, BluetoothGattCharacteristic characteristic, [GeneratedEnum] GattStatus status)
        {
        }

        public virtual void OnCharacteristicRead(BluetoothGatt gatt, BluetoothGattCharacteristic characteristic, [GeneratedEnum] GattStatus status)
        {
        }
    }
}

namespace Android.Bluetooth.LE
{
    public enum ScanCallbackType
    {
        AllMatches = 1,
    }

    public sealed class BluetoothLeScanner : Java.Lang.Object
    {
        internal BluetoothLeScanner()
        {
        }

        public void StartScan(ScanCallback callback)
        {
        }

        public void StopScan(ScanCallback callback)
        {
        }
    }

    public abstract class ScanCallback : Java.Lang.Object
    {
        public virtual void OnScanResult([GeneratedEnum] ScanCallbackType callbackType, ScanResult result)
        {
        }
    }

    public sealed class ScanResult : Java.Lang.Object
    {
        private ScanResult()
        {
        }

        public BluetoothDevice Device { get; }
        public ScanRecord ScanRecord { get; }
    }

    public sealed class ScanRecord : Java.Lang.Object
    {
        private ScanRecord()
        {
        }

        public Android.Util.SparseArray ManufacturerSpecificData { get; } = new Android.Util.SparseArray();
    }
}

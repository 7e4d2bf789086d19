// Stand-in of Mono.Android's Android.Bluetooth: the adapter, devices and GATT types. There is no
// radio here.
using System;
using Android.Runtime;

namespace Android.Bluetooth
{
    public sealed class BluetoothDevice : Java.Lang.Object
    {
    }

    public sealed class BluetoothGatt : Java.Lang.Object
    {
    }

    public class BluetoothGattCharacteristic : Java.Lang.Object
    {
    }

    public class BluetoothGattDescriptor : Java.Lang.Object
    {
    }

    public abstract class BluetoothGattCallback : Java.Lang.Object
    {
        protected BluetoothGattCallback()
        {
        }

        protected BluetoothGattCallback(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}

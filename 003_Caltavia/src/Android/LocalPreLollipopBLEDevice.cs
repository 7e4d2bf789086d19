/*
 * Scans for BLE neighbours on API 18 to 20 through the legacy StartLeScan callback. The static
 * constructor refuses other SDK versions. Scan starts the adapter scan only when the base Scan
 * succeeds, and a failure to start or stop is logged. Each scan record loses its first seven
 * bytes, and the rest goes to OnNeighbourScanned.
 */
using System;
using Android.Bluetooth;
using Android.OS;
using Java.Nio;
using Utils.Common;

namespace Caltavia.Android
{
	public class LocalPreLollipopBLEDevice : LocalBLEDevice
	{
		/// <summary>
		/// The count of leading scan-record bytes dropped before the data is passed on.
		/// </summary>
		private const int ManufacturerDataOffset = 7;

		private readonly BluetoothAdapter.ILeScanCallback scanListener;

		static LocalPreLollipopBLEDevice() 
		{
			// JellyBeanMr2 is API 18 and Lollipop is API 21, so only 18 to 20 pass; first use on
			// another version surfaces as a TypeInitializationException.
			if (Build.VERSION.SdkInt >= BuildVersionCodes.JellyBeanMr2 && Build.VERSION.SdkInt < BuildVersionCodes.Lollipop)
				return;
			throw new Java.Lang.UnsupportedClassVersionError();
		}

		public LocalPreLollipopBLEDevice(global::Android.Content.Context ctx) : base(ctx)
		{
			scanListener = new ScanListener(this);
		}

		public override bool Scan() 
		{
			var result = base.Scan();
			if (result)
			{
				try
				{
		            BTAdapter.StartLeScan(scanListener);
		        }
		        catch (Exception ex)
		        {
					Log.Error("BLE: Cannot start scanning: {0}", ex.Message);
					result = false;
		        }
			}
			return result;
		}

		public override void StopScan() 
		{
			// Base StopScan runs first and is not undone if stopping the adapter scan throws.
			base.StopScan();
			try
			{
				BTAdapter.StopLeScan(scanListener);
	        }
	        catch (Exception ex)
	        {
				Log.Error("BLE: Cannot stop scanning: {0}", ex.Message);
	        }
		}

		private class ScanListener : Java.Lang.Object, BluetoothAdapter.ILeScanCallback 
		{
			/// <summary>
			/// A weak reference, so the callback registered with the adapter does not keep the
			/// device object alive.
			/// </summary>
			private readonly WeakReference<LocalPreLollipopBLEDevice> wDevice;

			public ScanListener(LocalPreLollipopBLEDevice bleDevice) 
			{
				this.wDevice = new WeakReference<LocalPreLollipopBLEDevice>(bleDevice);
			}

			public void OnLeScan(BluetoothDevice device, int rssi, byte[] scanRecord) 
			{
				LocalPreLollipopBLEDevice bleDevice;
				if (!this.wDevice.TryGetTarget(out bleDevice)) 
				{
					Log.Error("BLE: local device is stale");
					return;
				}

				// Records of seven bytes or fewer are ignored; a 31-byte record yields 24 bytes.
				if (scanRecord.Length > ManufacturerDataOffset)
				{
					var data = ByteBuffer.Wrap(scanRecord);
					data.Position(ManufacturerDataOffset);
					var manufacturerData = new byte[data.Remaining()];
					data.Get(manufacturerData);
					bleDevice.OnNeighbourScanned(device, manufacturerData);
				}
			}
		}
	}
}

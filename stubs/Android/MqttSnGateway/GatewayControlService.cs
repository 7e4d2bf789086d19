// Stand-in of the Eclipse Paho MQTT-SN gateway's Java service (the Java library the app ships, its
// class org.eclipse.paho.mqttsn.gateway.GatewayControlService) and of the meters it reaches over
// Bluetooth, neither of which can be had here. The host runs it in place of the service's binding.
// It takes the app's commands through its Messenger: the configuration (its devices, their finder
// off), stop, and a device's finder on or off. While the finder is on for a device that the setting
// ANDROID_METER names as a meter in range (device ids, comma-separated) and Bluetooth is on, it
// broadcasts the meter connected with its movement strength, which changes every few seconds; a
// device not named is never found. It relays no MQTT and opens no connection.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading;
using Android.App;
using Android.Bluetooth;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Org.Eclipse.Paho.Mqttsn.Gateway
{
    [Register("org/eclipse/paho/mqttsn/gateway/GatewayControlService")]
    internal sealed class GatewayControlService : Service
    {
        private const int CmdSetConfig = 2, CmdStopGateway = 3, CmdSetDevice = 7;
        private static readonly TimeSpan MovementPeriod = TimeSpan.FromSeconds(3);

        private readonly Messenger messenger;
        private readonly Dictionary<string, Timer> finders = new Dictionary<string, Timer>();

        public GatewayControlService()
        {
            messenger = new Messenger(new CommandHandler(this));
        }

        public override IBinder OnBind(Intent intent) => messenger.Binder;

        private void OnCommand(Message message)
        {
            switch (message.What)
            {
                case CmdSetConfig:
                    foreach (var device in JsonNode.Parse(message.Obj.ToString())?["deviceList"]?.AsArray() ?? new JsonArray())
                        SetFinder(device);
                    break;
                case CmdStopGateway:
                    foreach (var finder in finders.Values)
                        finder.Dispose();
                    finders.Clear();
                    break;
                case CmdSetDevice:
                    SetFinder(JsonNode.Parse(message.Obj.ToString()));
                    break;
            }
        }

        /// <summary>Turns the finder of the device on or off; a meter in range is then reported, every few seconds.</summary>
        private void SetFinder(JsonNode device)
        {
            var deviceId = (string)device?["deviceId"];
            if (deviceId == null)
                return;
            if (finders.Remove(deviceId, out var running))
                running.Dispose();
            if (device["findEnable"]?.GetValue<bool>() != true ||
                !(Environment.GetEnvironmentVariable("ANDROID_METER") ?? string.Empty).Split(',').Select(id => id.Trim()).Contains(deviceId))
                return;

            int beat = 0;
            var handler = new Handler();
            finders[deviceId] = new Timer(_ => handler.Post(() =>
            {
                if (!(GetSystemService(BluetoothService) as BluetoothManager).Adapter.IsEnabled)
                    return;
                // The strength rises and falls as the panelist walks about: weak, medium, strong, medium.
                var movement = new[] { 1, 2, 3, 2 }[beat++ % 4];
                SendBroadcast(new Intent("com.caltavia.mqttsn.bluetooth")
                    .PutExtra("com.caltavia.mqttsn.bluetooth.deviceid", deviceId)
                    .PutExtra("com.caltavia.mqttsn.bluetooth.connected", true)
                    .PutExtra("com.caltavia.mqttsn.bluetooth.movement", movement));
            }), null, MovementPeriod, MovementPeriod);
        }

        private sealed class CommandHandler : Handler
        {
            private readonly GatewayControlService service;

            public CommandHandler(GatewayControlService service) => this.service = service;

            public override void HandleMessage(Message msg) => service.OnCommand(msg);
        }
    }
}

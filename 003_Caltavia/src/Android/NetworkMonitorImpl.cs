using System;
using Android.Content;
using Android.Net;
using Android.OS;

namespace Caltavia.Android
{
	/// <summary>
	/// The platform side of NetworkMonitor: reads whether the active network is connected and
	/// raises ConnectivityStatusChanged on the main thread whenever Android reports a change.
	/// </summary>
	abstract class NetworkMonitorImpl : IDisposable
	{
		protected ConnectivityManager ConnectivityMgr { get; }

		public event EventHandler? ConnectivityStatusChanged;

		protected NetworkMonitorImpl (Context ctx) =>
			ConnectivityMgr = (ConnectivityManager)ctx.GetSystemService (Context.ConnectivityService)!;

		public bool GetInternetConnectivityStatus () => ConnectivityMgr.ActiveNetworkInfo?.IsConnected == true;

		protected void OnConnectivityStatusChanged () =>
			new Handler (Looper.MainLooper).Post (() => ConnectivityStatusChanged?.Invoke (this, EventArgs.Empty));

		public abstract void Dispose ();
	}

	/// <summary>Lollipop and later: a default network callback.</summary>
	sealed class NetworkMonitorImplL : NetworkMonitorImpl
	{
		sealed class Callback : ConnectivityManager.NetworkCallback
		{
			readonly WeakReference<NetworkMonitorImplL> wMonitor;

			public Callback (NetworkMonitorImplL monitor) => wMonitor = new (monitor);

			public override void OnAvailable (Network network) => Notify ();

			public override void OnLost (Network network) => Notify ();

			void Notify ()
			{
				if (wMonitor.TryGetTarget (out var monitor))
					monitor.OnConnectivityStatusChanged ();
			}
		}

		readonly Callback callback;

		public NetworkMonitorImplL (Context ctx) : base (ctx)
		{
			callback = new Callback (this);
			ConnectivityMgr.RegisterDefaultNetworkCallback (callback);
		}

		public override void Dispose () => ConnectivityMgr.UnregisterNetworkCallback (callback);
	}

	/// <summary>Before Lollipop: the CONNECTIVITY_ACTION broadcast.</summary>
	sealed class NetworkMonitorImplPreL : NetworkMonitorImpl
	{
		sealed class Receiver : BroadcastReceiver
		{
			readonly WeakReference<NetworkMonitorImplPreL> wMonitor;

			public Receiver (NetworkMonitorImplPreL monitor) => wMonitor = new (monitor);

			public override void OnReceive (Context? context, Intent? intent)
			{
				if (wMonitor.TryGetTarget (out var monitor))
					monitor.OnConnectivityStatusChanged ();
			}
		}

		readonly Context context;
		readonly Receiver receiver;

		public NetworkMonitorImplPreL (Context ctx) : base (ctx)
		{
			context = ctx;
			receiver = new Receiver (this);
			context.RegisterReceiver (receiver, new IntentFilter (ConnectivityManager.ConnectivityAction));
		}

		public override void Dispose () => context.UnregisterReceiver (receiver);
	}
}

/*
 * Watches internet connectivity through an implementation chosen by SDK level, Lollipop or later
 * versus earlier. It caches the last seen state and calls OnConnectionEstablished or
 * OnConnectionBreakage only on a transition. The change event and reads of IsConnected both go
 * through the same check, so either one can fire the hooks. The default hooks write "+" or "-"
 * system traces when a trace database was given.
 */
using System;
using Android.Content;
using Android.OS;
using Caltavia.Common;
using Utils.Common;

namespace Caltavia.Android
{
	public abstract class NetworkMonitor : IDisposable
	{
		protected Context Context { get; }

		private readonly NetworkMonitorImpl monitorImpl;
		private readonly ITraceLogDatabase traceLogDB;

		private bool wasConnected;

		/// <summary>
		/// Reading this property polls the status and can fire a transition hook.
		/// </summary>
		public bool IsConnected => this.CheckConnectionStatusChange();

		protected NetworkMonitor(Context ctx, ITraceLogDatabase traceDb) 
			: this(ctx)
		{
			this.traceLogDB = traceDb;
		}

		protected NetworkMonitor(Context ctx) 
		{
			CaltaviaApp.CheckUIThread();
			this.Context = ctx;
			monitorImpl = Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop ? (NetworkMonitorImpl) 
				new NetworkMonitorImplL(ctx) : new NetworkMonitorImplPreL(ctx);
			// The initial state is recorded without calling a hook, so starting online logs no
			// "established" event.
			this.wasConnected = this.monitorImpl.GetInternetConnectivityStatus();
			monitorImpl.ConnectivityStatusChanged += OnConnectivityStatusChanged;
		}

		public void Dispose() 
		{
			CaltaviaApp.CheckUIThread();
			monitorImpl.ConnectivityStatusChanged -= OnConnectivityStatusChanged;
			monitorImpl.Dispose();
		}

		private void OnConnectivityStatusChanged(object sender, EventArgs args) => this.CheckConnectionStatusChange();

		private bool CheckConnectionStatusChange()
		{
			CaltaviaApp.CheckUIThread();
			var connected = this.monitorImpl.GetInternetConnectivityStatus();
			if (connected) 
			{
				if (!this.wasConnected) 
				{
					this.wasConnected = true;
					Log.Info("Connection established");
					this.OnConnectionEstablished();
				}
			} 
			else if (this.wasConnected) 
			{
				this.wasConnected = false;
				Log.Warning("Connection breakage detected");
				this.OnConnectionBreakage();
			}
			return connected;
		}

		protected virtual void OnConnectionEstablished()
		{
			// traceLogDB is null when built with the single-argument constructor; the returned
			// task is not awaited.
			this.traceLogDB?.AddSystemTraceAsync(CaltaviaAppTrace.SystemEvent.NetworkConnectivity, "+");
		}

		protected virtual void OnConnectionBreakage()
		{
			this.traceLogDB?.AddSystemTraceAsync(CaltaviaAppTrace.SystemEvent.NetworkConnectivity, "-");
		}
	}
}

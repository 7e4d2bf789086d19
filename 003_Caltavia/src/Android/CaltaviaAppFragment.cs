/*
 * Lets a fragment run UI code only once it is resumed. A manual-reset event is created on attach,
 * set on resume and on detach, and reset on pause. Waiters block on it off the UI thread, then
 * re-check the fragment state on the UI thread. waitForResumeCounter counts outstanding waits, so
 * the event is disposed by OnDetach only when none remain, and otherwise by a later re-check. The
 * StartActivity helpers forward to the host activity when it has the expected type.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using AndroidX.Fragment.App;
using Caltavia.Common;
using Utils.Common;

namespace Caltavia.Android
{
	public abstract class CaltaviaAppFragment : Fragment
	{
		/// <summary>
		/// Null when the fragment is not attached or the application is not a CaltaviaApp.
		/// </summary>
		protected ITraceLogDatabase TraceLogDB => (this.Context?.ApplicationContext as CaltaviaApp)?.TraceLogDB;

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		protected internal static void CheckUIThread()
		{
			CaltaviaApp.CheckUIThread();
		}

		/// <summary>
		/// Signalled while resumed and after detach, so a waiter wakes either to run its action or
		/// to see that the fragment is gone.
		/// </summary>
		private EventWaitHandle resumedEvent;
		/// <summary>
		/// Number of waits blocked on resumedEvent; it is incremented and decremented on the UI
		/// thread.
		/// </summary>
		private int waitForResumeCounter;

		public override void OnResume() 
		{
			base.OnResume();
			this.resumedEvent.Set();
		}

		public override void OnPause() 
		{
			base.OnPause();
			this.resumedEvent.Reset();
		}

		public override void OnAttach(Context context) 
		{
			base.OnAttach(context);
			// A fresh, unsignalled event is made on each attach; it stays unsignalled until
			// OnResume.
			this.resumedEvent = new ManualResetEvent(initialState: false);
		}

		public override void OnDetach() 
		{
			base.OnDetach();
			// Setting before the disposal check releases blocked waiters so they can see the
			// detached state.
			this.resumedEvent.Set();
			if (this.waitForResumeCounter == 0)
				this.resumedEvent.Dispose();
		}

		protected void WaitForResumedState<T>(Action<T> uiAction) where T : CaltaviaAppFragment
		{
			var fr = this as T;
			if (fr == null)
				throw new InvalidCastException();
			WaitForResumedState<T>(fr, uiAction);
		}

		protected internal static void WaitForResumedState<T>(T fr, Action<T> uiAction) where T : CaltaviaAppFragment
		{
			CheckUIThread();
			// Runs immediately when resumed; when detached the action is dropped, and when
			// removing or without an activity nothing happens.
			if (fr.IsResumed) 
			{
				uiAction(fr);
			} 
			else if (fr.IsDetached) 
			{
				if (fr.waitForResumeCounter == 0)
					fr.resumedEvent?.Dispose();
			} 
			else if (!fr.IsRemoving && fr.Activity != null) 
			{
				// Incremented before the thread starts, so a detach in between does not dispose
				// the event this wait will use.
				fr.waitForResumeCounter++;
				var wFragment = new WeakReference<T>(fr);
				new Thread(() =>
				{
					T fragment;
					if (wFragment.TryGetTarget(out fragment))
					{
						fragment.resumedEvent.WaitOne();
						// The decrement and re-check are posted to the main looper so the counter
						// and fragment state are touched only on the UI thread.
						new Handler(Looper.MainLooper).Post(() =>
						{
							fragment.waitForResumeCounter--;
							// The recursive call waits again if the fragment was paused between
							// the signal and this post.
							WaitForResumedState<T>(fragment, uiAction);
						});
					}
				}).Start();
			}
		}	

		protected async Task<bool> WaitForResumedStateAsync()
		{
			CheckUIThread();
			while (!this.IsResumed)
			{
				if (this.IsDetached) 
				{
					if (this.waitForResumeCounter == 0)
						this.resumedEvent?.Dispose();
					return false;
				} 
				if (this.IsRemoving || this.Activity == null) 
					return false;

				this.waitForResumeCounter++;
				// Each wake re-runs the loop checks, because a set caused by detach returns false
				// rather than true.
				await Task.Factory.StartNew(() => this.resumedEvent.WaitOne());
				this.waitForResumeCounter--;
			}
			return true;
		}

		protected void StartActivity<T,TApp>() where T:CaltaviaAppActivity<TApp> where TApp : CaltaviaApp
		{
			CheckUIThread();
			// Does nothing if the fragment is not added or its activity is not a
			// CaltaviaAppActivity<TApp>.
			if (this.IsAdded && this.Activity is CaltaviaAppActivity<TApp> activity)
				activity.StartActivity<T>();
		}
		
		protected void StartActivity<TApp>(Intent intent) where TApp : CaltaviaApp
		{
			CheckUIThread();
			if (this.IsAdded && this.Activity is CaltaviaAppActivity<TApp> activity)
				activity.StartActivity(intent);
		}
		
		protected void StartActivity<TApp>(Type type, string action = null) where TApp : CaltaviaApp
		{
			CheckUIThread();
			if (this.IsAdded && this.Activity is CaltaviaAppActivity<TApp> activity)
				activity.StartActivity(type, action);
		}

		protected void StartExternalActivity<TApp>(Intent intent) where TApp : CaltaviaApp
		{
			CheckUIThread();
			if (this.IsAdded && this.Activity is CaltaviaAppActivity<TApp> activity)
				activity.StartExternalActivity(intent);
		}

		protected void StartActivity<TApp>(CaltaviaAppActivity<TApp>.IActivityLauncher launcher, Intent intent) where TApp : CaltaviaApp
		{
			CheckUIThread();
			if (this.IsAdded && this.Activity is CaltaviaAppActivity<TApp> activity)
				activity.StartActivity(launcher, intent);
		}

		protected void StartExternalActivity<TApp>(CaltaviaAppActivity<TApp>.IActivityLauncher launcher, Intent intent) where TApp : CaltaviaApp
		{
			CheckUIThread();
			if (this.IsAdded && this.Activity is CaltaviaAppActivity<TApp> activity)
				activity.StartExternalActivity(launcher, intent);
		}
	}
}

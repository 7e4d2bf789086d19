// Stand-in of Google Play services (Xamarin.GooglePlayServices.Base and .Tasks): the services
// report themselves available on this device, and a task completes when its source sets it,
// calling its completion listeners through the executor they were added with.
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Java.Util.Concurrent;

namespace Android.Gms.Common
{
    public class ConnectionResult : Java.Lang.Object
    {
        public const int Success = 0;
        public const int ServiceMissing = 1;
    }

    public class GoogleApiAvailability : Java.Lang.Object
    {
        public static GoogleApiAvailability Instance { get; } = new GoogleApiAvailability();

        public virtual int IsGooglePlayServicesAvailable(Context context) => ConnectionResult.Success;

        public virtual bool IsUserResolvableError(int errorCode) => errorCode == ConnectionResult.ServiceMissing;

        public virtual string GetErrorString(int errorCode) => errorCode == ConnectionResult.Success ? "SUCCESS" : "SERVICE_MISSING";
    }
}

namespace Android.Gms.Tasks
{
    public interface IOnCompleteListener : IJavaObject
    {
        void OnComplete(Task task);
    }

    public abstract class Task : Java.Lang.Object
    {
        public abstract bool IsSuccessful { get; }
        public abstract bool IsCanceled { get; }

        public abstract Task AddOnCompleteListener(IExecutor executor, IOnCompleteListener listener);
    }

    /// <summary>The task of a TaskCompletionSource: complete once its result is set.</summary>
    public class TaskCompletionSource : Java.Lang.Object
    {
        private readonly SourceTask task = new SourceTask();

        public Task Task => task;

        public void SetResult(Java.Lang.Object result) => task.Complete(true, false);

        private sealed class SourceTask : Task
        {
            private readonly List<(IExecutor executor, IOnCompleteListener listener)> listeners =
                new List<(IExecutor, IOnCompleteListener)>();

            public override bool IsSuccessful => complete && successful;
            public override bool IsCanceled => canceled;

            private bool complete, successful, canceled;

            public override Task AddOnCompleteListener(IExecutor executor, IOnCompleteListener listener)
            {
                lock (listeners)
                {
                    if (!complete)
                    {
                        listeners.Add((executor, listener));
                        return this;
                    }
                }
                executor.Execute(new Runnable(() => listener.OnComplete(this)));
                return this;
            }

            internal bool Complete(bool success, bool cancel)
            {
                lock (listeners)
                {
                    if (complete)
                        return false;
                    (complete, successful, canceled) = (true, success, cancel);
                }
                foreach (var (executor, listener) in listeners)
                    executor.Execute(new Runnable(() => listener.OnComplete(this)));
                listeners.Clear();
                return true;
            }
        }

        private sealed class Runnable : Java.Lang.Object, Java.Lang.IRunnable
        {
            private readonly System.Action action;

            public Runnable(System.Action action) => this.action = action;

            public void Run() => action();
        }
    }
}

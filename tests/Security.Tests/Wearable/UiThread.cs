using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;

namespace Security.Tests.Wearable
{
    /// <summary>
    /// One thread with a message loop and a SynchronizationContext, as the app's UI thread: code
    /// that the app runs there (the notifications loader) is run here, every continuation on it.
    /// </summary>
    public sealed class UiThread : SynchronizationContext
    {
        private readonly BlockingCollection<(SendOrPostCallback callback, object state)> queue = new();

        public override void Post(SendOrPostCallback d, object state) => queue.Add((d, state));

        /// <summary>Runs the asynchronous body on a new UI thread and waits for it.</summary>
        public static void Run(Func<Task> body)
        {
            var context = new UiThread();
            Exception error = null;
            var thread = new Thread(() =>
            {
                SetSynchronizationContext(context);
                context.Post(async _ =>
                {
                    try
                    {
                        await body();
                    }
                    catch (Exception e)
                    {
                        error = e;
                    }
                    context.queue.CompleteAdding();
                }, null);
                foreach (var (callback, state) in context.queue.GetConsumingEnumerable())
                    callback(state);
            });
            thread.Start();
            if (!thread.Join(TimeSpan.FromMinutes(1)))
                throw new TimeoutException("The UI thread did not finish");
            if (error != null)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
        }
    }
}

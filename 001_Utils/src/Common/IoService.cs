using System;
using System.Collections.Generic;
using System.Threading;

namespace Utils.Common
{
    /// <summary>
    /// A serial executor: posted actions run one at a time, in order, on the thread that calls Run
    /// (until Stop) or Purge (until the queue is empty). Once stopped, Post refuses new actions and
    /// what is still queued is dropped.
    /// </summary>
    public sealed class IoService
    {
        private readonly Queue<Action> queue = new Queue<Action>();
        private readonly object queueLock = new object();
        private bool stopped;
        private bool running;

        public bool Post(Action action)
        {
            lock (queueLock)
            {
                if (stopped)
                    return false;
                queue.Enqueue(action);
                Monitor.PulseAll(queueLock);
                return true;
            }
        }

        public void Run()
        {
            lock (queueLock)
            {
                if (running)
                    throw new InvalidOperationException("IoService is already running");
                running = true;
            }

            try
            {
                while (TryTake(true, out Action action))
                    action();
            }
            finally
            {
                lock (queueLock)
                {
                    running = false;
                }
            }
        }

        public void Purge()
        {
            while (TryTake(false, out Action action))
                action();
        }

        public void Stop()
        {
            lock (queueLock)
            {
                stopped = true;
                queue.Clear();
                Monitor.PulseAll(queueLock);
            }
        }

        private bool TryTake(bool wait, out Action action)
        {
            lock (queueLock)
            {
                while (!stopped && queue.Count == 0 && wait)
                    Monitor.Wait(queueLock);
                action = !stopped && queue.Count > 0 ? queue.Dequeue() : null;
                return action != null;
            }
        }
    }
}

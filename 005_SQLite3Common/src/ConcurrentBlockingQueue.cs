using System.Collections.Generic;
using System.Threading;

namespace SQLite3.Common
{
    /// <summary>
    /// A FIFO queue whose Pop waits for an item. After Stop, Push refuses items and Pop returns
    /// false at once.
    /// </summary>
    internal sealed class ConcurrentBlockingQueue<T>
    {
        private readonly LinkedList<T> items = new LinkedList<T>();
        private bool stopped;

        public bool Push(T item)
        {
            lock (items)
            {
                if (stopped)
                    return false;
                items.AddLast(item);
                Monitor.Pulse(items);
                return true;
            }
        }

        public bool Pop(ref T item)
        {
            lock (items)
            {
                while (!stopped && items.Count == 0)
                    Monitor.Wait(items);
                if (stopped)
                    return false;
                item = items.First.Value;
                items.RemoveFirst();
                return true;
            }
        }

        /// <summary>
        /// Removes the first queued item that equals the given one.
        /// </summary>
        public bool Withdraw(T item)
        {
            lock (items)
            {
                return items.Remove(item);
            }
        }

        public void Stop()
        {
            lock (items)
            {
                stopped = true;
                Monitor.PulseAll(items);
            }
        }
    }
}

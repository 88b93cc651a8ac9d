/*
 * A ConcurrentQueue holding at most Size items: its Enqueue adds an item, then drops the oldest
 * until Count fits.
 */
using System.Collections.Concurrent;

namespace ClassLibraryAllPlatform
{
    public sealed class QueueLimitSize<T> : ConcurrentQueue<T>
    {
        public int Size { get; private set; }

        private readonly object syncObject = new object();

        public QueueLimitSize(int size)
        {
            Size = size;
        }

        /// <summary>
        /// Hides the base Enqueue, so only calls through QueueLimitSize trim.
        /// </summary>
        public void Enqueue(T obj)
        {
            base.Enqueue(obj);
            lock (syncObject)
            {
                while (Count > Size)
                {
                    TryDequeue(out _);
                }
            }
        }
    }
}

using System.Collections.Generic;

namespace Device.Infrastructure.Utility
{
    /// <summary>
    /// A first-in first-out queue that several threads may use at once; every operation holds one lock,
    /// so a range is added as a whole.
    /// </summary>
    /// <typeparam name="T">The type of the items.</typeparam>
    public class ThreadSafeQueue<T>
    {
        /// <summary>
        /// The items, guarded by locking on the queue itself.
        /// </summary>
        private readonly Queue<T> queue = new Queue<T>();

        /// <summary>
        /// Adds an item at the end of the queue.
        /// </summary>
        /// <param name="item">The item.</param>
        public void Add(T item)
        {
            lock (this.queue)
            {
                this.queue.Enqueue(item);
            }
        }

        /// <summary>
        /// Adds items at the end of the queue, in their order.
        /// </summary>
        /// <param name="items">The items.</param>
        public void AddRange(IEnumerable<T> items)
        {
            lock (this.queue)
            {
                foreach (T item in items)
                {
                    this.queue.Enqueue(item);
                }
            }
        }

        /// <summary>
        /// Removes the first item of the queue, if there is one.
        /// </summary>
        /// <param name="item">The first item; the default value if the queue was empty.</param>
        /// <returns>True if an item was removed.</returns>
        public bool TryDequeue(out T item)
        {
            lock (this.queue)
            {
                if (this.queue.Count > 0)
                {
                    item = this.queue.Dequeue();
                    return true;
                }
            }

            item = default(T);
            return false;
        }

        /// <summary>
        /// Determines whether the queue is empty.
        /// </summary>
        /// <returns>True if the queue holds no item.</returns>
        public bool IsEmpty()
        {
            lock (this.queue)
            {
                return this.queue.Count == 0;
            }
        }
    }
}

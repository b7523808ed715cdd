using System.Collections;
using System.Collections.Generic;

namespace Device.Infrastructure.Utility
{
    /// <summary>
    /// A collection without repeats that keeps the order in which the items were first added.
    /// </summary>
    /// <typeparam name="T">The type of the items.</typeparam>
    public class Set<T> : IEnumerable<T>
    {
        /// <summary>
        /// The items, in the order of adding.
        /// </summary>
        private readonly List<T> items = new List<T>();

        /// <summary>
        /// The items, for the repeat check.
        /// </summary>
        private readonly HashSet<T> seen = new HashSet<T>();

        /// <summary>
        /// Adds the items that are not in the set yet.
        /// </summary>
        /// <param name="values">The items.</param>
        public void AddRange(IEnumerable<T> values)
        {
            foreach (T value in values)
            {
                if (this.seen.Add(value))
                {
                    this.items.Add(value);
                }
            }
        }

        /// <inheritdoc />
        public IEnumerator<T> GetEnumerator()
        {
            return this.items.GetEnumerator();
        }

        /// <inheritdoc />
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}

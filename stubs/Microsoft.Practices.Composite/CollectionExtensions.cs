// Stand-in for Prism 2 (Microsoft.Practices.Composite): the collection extension, written from this program's calls.
namespace Microsoft.Practices.Composite
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Extensions to collections.
    /// </summary>
    public static class CollectionExtensions
    {
        /// <summary>
        /// Adds items to a collection, one by one (an observable collection raises one change per item).
        /// </summary>
        /// <typeparam name="T">The type of the items.</typeparam>
        /// <param name="collection">The collection.</param>
        /// <param name="items">The items.</param>
        /// <returns>The collection.</returns>
        public static ICollection<T> AddRange<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            if (collection == null)
            {
                throw new ArgumentNullException("collection");
            }

            if (items == null)
            {
                throw new ArgumentNullException("items");
            }

            foreach (T item in items)
            {
                collection.Add(item);
            }

            return collection;
        }
    }
}

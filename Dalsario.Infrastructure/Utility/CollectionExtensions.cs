namespace Dalsario.Infrastructure.Utility
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Extensions to collections.
    /// </summary>
    public static class CollectionExtensions
    {
        /// <summary>
        /// Adds items to a collection (e.g. an observable collection, which raises one change per item).
        /// </summary>
        /// <typeparam name="T">The type of the items.</typeparam>
        /// <param name="collection">The collection.</param>
        /// <param name="items">The items.</param>
        public static void AddRange<T>(this ICollection<T> collection, IEnumerable<T> items)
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
        }
    }
}

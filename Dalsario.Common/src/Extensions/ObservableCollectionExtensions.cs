using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace Dalsario.Common.Extensions
{
    /// <summary>
    /// Extension methods for observable collections.
    /// </summary>
    public static class ObservableCollectionExtensions
    {
        /// <summary>
        /// Sorts the collection in place, ascending by the key (a stable sort), moving the items rather than
        /// replacing the collection, so bindings keep the same collection.
        /// </summary>
        /// <typeparam name="TSource">The type of the items.</typeparam>
        /// <typeparam name="TKey">The type of the key.</typeparam>
        /// <param name="collection">The collection.</param>
        /// <param name="keySelector">Gives the key of an item.</param>
        public static void Sort<TSource, TKey>(this ObservableCollection<TSource> collection, Func<TSource, TKey> keySelector)
        {
            var sorted = collection.OrderBy(keySelector).ToList();
            for (int i = 0; i < sorted.Count; i++)
            {
                int oldIndex = FindIndex(collection, sorted[i], i);
                if (oldIndex != i)
                {
                    collection.Move(oldIndex, i);
                }
            }
        }

        private static int FindIndex<TSource>(ObservableCollection<TSource> collection, TSource item, int startIndex)
        {
            for (int i = startIndex; i < collection.Count; i++)
            {
                if (Equals(collection[i], item))
                {
                    return i;
                }
            }

            return -1;
        }
    }
}

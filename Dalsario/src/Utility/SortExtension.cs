using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace Dalsario.Utility
{
    /// <summary>
    /// A helper extension to sort collections.
    /// </summary>
#pragma warning disable SA1649 // File name should match first type name
    public static class SortExtension
#pragma warning restore SA1649 // File name should match first type name
    {
        /// <summary>
        /// Sort a collection based on the given keySelector.
        /// </summary>
        /// <typeparam name="TSource">The Type of the collection to be sorted.</typeparam>
        /// <typeparam name="TKey">The Type of the key to be sorted on.</typeparam>
        /// <param name="source">The collection to be sorted.</param>
        /// <param name="keySelector">The key lambda to sort on.</param>
        public static void Sort<TSource, TKey>(this Collection<TSource> source, Func<TSource, TKey> keySelector)
        {
            // ToList must run before Clear, because OrderBy is deferred and would otherwise sort
            // the emptied collection.
            var sortedList = source.OrderBy<TSource, TKey>(keySelector).ToList();

            source.Clear();

            foreach (var sortItem in sortedList)
            {
                source.Add(sortItem);
            }
        }
    }
}

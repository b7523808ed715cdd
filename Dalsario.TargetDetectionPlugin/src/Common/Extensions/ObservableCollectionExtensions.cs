using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using Dalsario.ObjectModel.Experiment;

namespace Dalsario.TargetDetectionPlugin.Common.Extensions
{
    /// <summary>
    /// Extensions methods for observable collections. See http://social.msdn.microsoft.com/Forums/vstudio/en-US/5647891c-15f0-46ef-9c0d-b494e1aec105/iobservablecollection-sorting
    /// NOTE: If the collections are big and bound to DataGrids, sorting may crash. See http://social.msdn.microsoft.com/Forums/vstudio/en-US/5647891c-15f0-46ef-9c0d-b494e1aec105/iobservablecollection-sorting?forum=wpf#0f92bb7b-531e-4417-babb-1e6238e8404a
    /// </summary>
    public static class ObservableCollectionExtensions
    {
        /// <summary>
        /// Determines whether the source collection is equal to the given collection in case of same ordering.
        /// </summary>
        /// <param name="source">The source collection.</param>
        /// <param name="arg">The given collection to compare.</param>
        /// <returns>
        ///   <c>true</c> if both collections are equal; otherwise, <c>false</c>.
        /// </returns>
        public static bool CollectionEquals(this ObservableCollection<Target> source, ObservableCollection<Target> arg)
        {
            // Order is ignored: each source item only needs some item in arg that matches on these
            // four fields. Duplicates are not counted, so equal counts with a repeated item can
            // still compare equal. A null source or arg throws.
            return (source.Count == arg.Count()
                && source.All(item => arg.Any(x => x.AcquisitionPointId == item.AcquisitionPointId &&
                                                   x.Name == item.Name && x.Color == item.Color &&
                                                   x.TargetType == item.TargetType)));
        }

        /// <summary>
        /// Determines whether the source collection contains the given collection.
        /// </summary>
        /// <param name="sourceCollection">The source collection.</param>
        /// <param name="otherCollection">The other collection.</param>
        /// <returns>
        /// 	<c>true</c> if the specified other collection is equal to the source collection; otherwise, <c>false</c>.
        /// </returns>
        public static bool CollectionEquals<T>(this ObservableCollection<T> sourceCollection, ObservableCollection<T> otherCollection)
        {
            // The same instance, or both null, counts as equal.
            if (object.ReferenceEquals(sourceCollection, otherCollection))
            {
                return true;
            }

            if (sourceCollection == null || otherCollection == null)
            {
                return false;
            }

            // Items are compared with Contains, using their default equality, and order is
            // ignored.
            if (sourceCollection.Count != otherCollection.Count)
            {
                return false;
            }

            // This starts true and only a missing item clears it, so two distinct empty collections
            // compare equal.
            bool result = true;
            foreach (var item in otherCollection)
            {
                if (sourceCollection.Contains(item))
                {
                    result = true;
                }
                else
                {
                    result = false;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Sorts the specified observable collection.
        /// </summary>
        /// <typeparam name="TSource">The type of the elements of <paramref name="observable" />.</typeparam>
        /// <typeparam name="TKey">The type of key to order elements by.</typeparam>
        /// <param name="observable">The observable collection.</param>
        /// <param name="keySelector">The f:System.Func`2 to extract a key from an element.</param>
        public static void Sort<TSource, TKey>(this ObservableCollection<TSource> observable, Func<TSource, TKey> keySelector)
        {
            // ToList is required. OrderBy is lazy, and without ToList the Clear in the helper
            // would empty the source before the sorted sequence is read.
            var sorted = observable.OrderBy(keySelector).ToList();
            Sort(observable, sorted);
        }

        /// <summary>
        /// Sorts the specified observable collection.
        /// </summary>
        /// <typeparam name="TSource">The type of the elements of <paramref name="observable" />.</typeparam>
        /// <typeparam name="TKey1">The type of key to order elements by (first).</typeparam>
        /// <typeparam name="TKey2">The type of key to order elements by (second).</typeparam>
        /// <param name="observable">The observable collection.</param>
        /// <param name="keySelector1">The f:System.Func`2 to extract the first key from an element.</param>
        /// <param name="keySelector2">The f:System.Func`2 to extract the second key from an element.</param>
        public static void Sort<TSource, TKey1, TKey2>(this ObservableCollection<TSource> observable, Func<TSource, TKey1> keySelector1, Func<TSource, TKey2> keySelector2)
        {
            // ThenBy only breaks ties left by the first key. OrderBy is stable, so items equal on
            // every key keep their previous relative order.
            var sorted = observable.OrderBy(keySelector1).ThenBy(keySelector2).ToList();
            Sort(observable, sorted);
        }

        /// <summary>
        /// Sorts the specified <see cref="ObservableCollection{TSource}"/>.
        /// </summary>
        /// <typeparam name="TSource">The type of the elements of the <paramref name="observable"/>.</typeparam>
        /// <typeparam name="TKey1">The type of key to order elements by (first).</typeparam>
        /// <typeparam name="TKey2">The type of key to order elements by (second).</typeparam>
        /// <typeparam name="TKey3">The type of key to order elements by (third).</typeparam>
        /// <param name="observable">The observable.</param>
        /// <param name="keySelector1">The f:System.Func`2 to extract the first key from an element.</param>
        /// <param name="keySelector2">The f:System.Func`2 to extract the second key from an element.</param>
        /// <param name="keySelector3">The f:System.Func`2 to extract the third key from an element.</param>
        public static void Sort<TSource, TKey1, TKey2, TKey3>(this ObservableCollection<TSource> observable, Func<TSource, TKey1> keySelector1, Func<TSource, TKey2> keySelector2, Func<TSource, TKey3> keySelector3)
        {
            var sorted = observable.OrderBy(keySelector1).ThenBy(keySelector2).ThenBy(keySelector3).ToList();
            Sort(observable, sorted);
        }

        private static void Sort<TSource>(ObservableCollection<TSource> observable, IEnumerable<TSource> sorted)
        {
            // Clear raises one Reset notification, and then each Add raises its own. Bound views
            // update on every one of them, which is costly for large collections.
            observable.Clear();
            foreach (var p in sorted)
            {
                observable.Add(p);
            }
        }
    }
}

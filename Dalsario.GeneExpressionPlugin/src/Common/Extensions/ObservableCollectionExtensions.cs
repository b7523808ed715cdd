using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.GeneExpressionPlugin.Common.Extensions
{
    /// <summary>
    /// Extend ObservableCollection functionality with helper methods
    /// </summary>
    public static class ObservableCollectionExtensions
    {
        /// <summary>
        /// Determines whether [is collections equal] [the specified source].
        /// Compare two collections
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="arg">The arg - other collection to compare against</param>
        public static bool CollectionEquals(this ObservableCollection<Target> source, ObservableCollection<Target> arg)
        {
            // Targets match on acquisition point, name, color and type only. Duplicates are not
            // counted, so two lists of equal length with differing repeats can still compare
            // equal.
            return source.Count == arg.Count() && source.All(item => arg.Any(x => x.AcquisitionPointId == item.AcquisitionPointId && x.Name == item.Name && x.Color == item.Color && x.TargetType == item.TargetType));
        }

        /// <summary>
        /// Determines whether both collections hold the same members.
        /// </summary>
        /// <param name="sourceCollection">The source collection</param>
        /// <param name="otherCollection">The other collection</param>
        public static bool CollectionEquals<T>(this ObservableCollection<T> sourceCollection, ObservableCollection<T> otherCollection)
        {
            // Two nulls are equal here; one null against a collection is not.
            if (object.ReferenceEquals(sourceCollection, otherCollection))
            {
                return true;
            }

            if (sourceCollection == null || otherCollection == null)
            {
                return false;
            }

            // Equal counts are required first, since the containment loop alone would accept a
            // larger source.
            if (sourceCollection.Count != otherCollection.Count)
            {
                return false;
            }

            // Starts true and only a missing member clears it, so two distinct empty collections
            // compare equal.
            bool result = true;

            // Foreach member in otherCollection check if it exsists in the baseCollection
            foreach (var member in otherCollection)
            {
                // Contains uses the element's Equals, so reference types without an override
                // compare by identity. Repeated members are not counted.
                if (sourceCollection.Contains(member))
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
        /// Sorts an observable collection in place
        /// </summary>
        /// <typeparam name="TSource"></typeparam>
        /// <param name="observable"></param>
        /// <param name="keySelector"></param>
        public static void Sort<TSource, TKey>(this ObservableCollection<TSource> observable, Func<TSource, TKey> keySelector)
        {
            // The sorted list is materialised before the clear; a lazy query over the collection
            // would be emptied by it.
            List<TSource> sorted = observable.OrderBy(keySelector).ToList();
            Sort(observable, sorted);
        }

        /// <summary>
        /// Sorts an observable collection in place
        /// </summary>
        /// <typeparam name="TSource"></typeparam>
        /// <param name="observable"></param>
        /// <param name="keySelector1"></param>
        /// <param name="keySelector2"></param>
        public static void Sort<TSource, TKey1, TKey2>(this ObservableCollection<TSource> observable, Func<TSource, TKey1> keySelector1, Func<TSource, TKey2> keySelector2)
        {
            // The second key only orders items whose first keys are equal.
            List<TSource> sorted = observable.OrderBy(keySelector1).ThenBy(keySelector2).ToList();
            Sort(observable, sorted);
        }

        /// <summary>
        /// Sorts an observable collection in place
        /// </summary>
        /// <typeparam name="TSource"></typeparam>
        /// <param name="observable"></param>
        /// <param name="keySelector1"></param>
        /// <param name="keySelector2"></param>
        /// <param name="keySelector3"></param>
        public static void Sort<TSource, TKey1, TKey2, TKey3>(this ObservableCollection<TSource> observable, Func<TSource, TKey1> keySelector1, Func<TSource, TKey2> keySelector2, Func<TSource, TKey3> keySelector3)
        {
            List<TSource> sorted = observable.OrderBy(keySelector1).ThenBy(keySelector2).ThenBy(keySelector3).ToList();
            Sort(observable, sorted);
        }

        /// <summary>
        /// Sort ObservableCollection of TSource type
        /// </summary>
        /// <typeparam name="TSource"></typeparam>
        /// <param name="observable"></param>
        /// <param name="sorted"></param>
        private static void Sort<TSource>(ObservableCollection<TSource> observable, IEnumerable<TSource> sorted)
        {
            // Rebuilding raises a Reset and one Add notification per item rather than Move events,
            // so bound views refresh fully and selection may be lost.
            observable.Clear();
            foreach (var sortedItem in sorted)
            {
                observable.Add(sortedItem);
            }
        }
    }
}

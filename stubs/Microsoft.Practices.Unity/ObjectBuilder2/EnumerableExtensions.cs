// Stand-in for Unity 2 (Microsoft.Practices.ObjectBuilder2): enumerable helpers, written from this program's calls.
namespace Microsoft.Practices.ObjectBuilder2
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Helpers on sequences.
    /// </summary>
    public static class EnumerableExtensions
    {
        /// <summary>
        /// Runs an action on each item of a sequence, in order.
        /// </summary>
        /// <typeparam name="TItem">The item type.</typeparam>
        /// <param name="sequence">The sequence.</param>
        /// <param name="action">The action.</param>
        public static void ForEach<TItem>(this IEnumerable<TItem> sequence, Action<TItem> action)
        {
            foreach (TItem item in sequence)
            {
                action(item);
            }
        }

        /// <summary>
        /// Joins the text of the items of a sequence with a separator.
        /// </summary>
        /// <typeparam name="TItem">The item type.</typeparam>
        /// <param name="sequence">The sequence.</param>
        /// <param name="separator">The separator.</param>
        /// <param name="converter">Turns an item into text.</param>
        /// <returns>The joined text.</returns>
        public static string JoinStrings<TItem>(this IEnumerable<TItem> sequence, string separator, Func<TItem, string> converter)
        {
            return string.Join(separator, sequence.Select(converter));
        }
    }
}

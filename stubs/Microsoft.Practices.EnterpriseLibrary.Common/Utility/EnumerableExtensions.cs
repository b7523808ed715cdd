// Stand-in for Enterprise Library 5 Common: the IEnumerable ForEach extension, written from this program's calls.
namespace Microsoft.Practices.EnterpriseLibrary.Common.Utility
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Extension methods on <see cref="IEnumerable{T}"/>.
    /// </summary>
    public static class EnumerableExtensions
    {
        /// <summary>
        /// Runs <paramref name="action"/> once for every item of <paramref name="sequence"/>, in order.
        /// </summary>
        /// <typeparam name="T">Type of the items.</typeparam>
        /// <param name="sequence">The items.</param>
        /// <param name="action">The action to run for each item.</param>
        public static void ForEach<T>(this IEnumerable<T> sequence, Action<T> action)
        {
            if (sequence == null)
            {
                throw new ArgumentNullException("sequence");
            }

            if (action == null)
            {
                throw new ArgumentNullException("action");
            }

            foreach (T item in sequence)
            {
                action(item);
            }
        }
    }
}

using System.Collections;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;

namespace Ralsatra.ApplicationFramework.Foundation.Utility.Collections
{
    /// <summary>
    /// Defines an interface for a collection that may give notifications.
    /// </summary>
    public interface IRalsatraObservableCollection : ICollection, INotifyCollectionChanged
    {
        /// <summary>
        /// Adds the range of items to the collection and executes this as a single
        /// operation. That means either all operations are executed or none is 
        /// executed. 
        /// </summary>
        /// <param name="items"> 
        /// The items to be added. 
        /// </param>
        void AddRange(IEnumerable items);

        /// <summary>
        /// Removes the range.
        /// </summary>
        /// <param name="items">The items.</param>
        bool RemoveRange(IEnumerable items);
    }
}

using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace Ralsatra.ApplicationFramework.Foundation.Utility.Collections
{
    /// <summary>
    /// Defines the interface for a <see cref="Generic.RalsatraObservableCollection&lt;T>"/>.
    /// </summary>
    /// <typeparam name="T">
    /// Specifies the type of item the collection should hold. 
    /// </typeparam>
    public interface IRalsatraObservableCollection<T> :
        ICollection<T>,
        INotifyCollectionChanged,
        INotifyPropertyChanged
    {
        /// <summary>
        /// Adds the range of items to the collection and executes this as a single
        /// operation. That means either all operations are executed or none is 
        /// executed. 
        /// </summary>
        /// <param name="items"> 
        /// The items to be added. 
        /// </param>
        void AddRange(IEnumerable<T> items);


		/// <summary>
		/// Removes the range.
		/// </summary>
		/// <param name="items">The items.</param>
		bool RemoveRange(IEnumerable<T> items);
    }
}

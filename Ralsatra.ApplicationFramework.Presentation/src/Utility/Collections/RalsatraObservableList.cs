namespace Ralsatra.ApplicationFramework.Foundation.Utility.Collections
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.ComponentModel;

    /// <summary>
    /// An observable list that also adds and removes ranges of items, raising one reset
    /// notification per range.
    /// </summary>
    /// <typeparam name="T">The item type.</typeparam>
    public interface IRalsatraObservableList<T> : IList<T>, IRalsatraObservableCollection<T>
    {
    }

    /// <summary>
    /// Observable collection with range operations.
    /// </summary>
    /// <typeparam name="T">The item type.</typeparam>
    [Serializable]
    public class RalsatraObservableCollection<T> : ObservableCollection<T>, IRalsatraObservableCollection<T>, IRalsatraObservableCollection
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalsatraObservableCollection{T}"/> class.
        /// </summary>
        public RalsatraObservableCollection()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RalsatraObservableCollection{T}"/> class
        /// holding the given items.
        /// </summary>
        /// <param name="items">The items.</param>
        public RalsatraObservableCollection(IEnumerable<T> items)
            : base(items)
        {
        }

        /// <summary>
        /// Adds the items, raising one reset notification.
        /// </summary>
        /// <param name="items">The items.</param>
        public void AddRange(IEnumerable<T> items)
        {
            if (items == null)
            {
                throw new ArgumentNullException("items");
            }

            this.CheckReentrancy();
            foreach (T item in new List<T>(items))
            {
                this.Items.Add(item);
            }

            this.OnCollectionReset();
        }

        /// <summary>
        /// Removes the items, raising one reset notification.
        /// </summary>
        /// <param name="items">The items.</param>
        /// <returns><c>true</c> if at least one item was removed.</returns>
        public bool RemoveRange(IEnumerable<T> items)
        {
            if (items == null)
            {
                throw new ArgumentNullException("items");
            }

            this.CheckReentrancy();
            bool removed = false;
            foreach (T item in new List<T>(items))
            {
                removed |= this.Items.Remove(item);
            }

            if (removed)
            {
                this.OnCollectionReset();
            }

            return removed;
        }

        /// <summary>
        /// Adds the items, raising one reset notification.
        /// </summary>
        /// <param name="items">The items, each a <typeparamref name="T"/>.</param>
        void IRalsatraObservableCollection.AddRange(IEnumerable items)
        {
            this.AddRange(Cast(items));
        }

        /// <summary>
        /// Removes the items, raising one reset notification.
        /// </summary>
        /// <param name="items">The items, each a <typeparamref name="T"/>.</param>
        /// <returns><c>true</c> if at least one item was removed.</returns>
        bool IRalsatraObservableCollection.RemoveRange(IEnumerable items)
        {
            return this.RemoveRange(Cast(items));
        }

        private static IEnumerable<T> Cast(IEnumerable items)
        {
            if (items == null)
            {
                throw new ArgumentNullException("items");
            }

            foreach (object item in items)
            {
                yield return (T)item;
            }
        }

        private void OnCollectionReset()
        {
            this.OnPropertyChanged(new PropertyChangedEventArgs("Count"));
            this.OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
    }

    /// <summary>
    /// Observable list with range operations.
    /// </summary>
    /// <typeparam name="T">The item type.</typeparam>
    [Serializable]
    public class RalsatraObservableList<T> : RalsatraObservableCollection<T>, IRalsatraObservableList<T>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalsatraObservableList{T}"/> class.
        /// </summary>
        public RalsatraObservableList()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RalsatraObservableList{T}"/> class holding
        /// the given items.
        /// </summary>
        /// <param name="items">The items.</param>
        public RalsatraObservableList(IEnumerable<T> items)
            : base(items)
        {
        }
    }

    /// <summary>
    /// A stack that holds at most a given number of items; pushing onto a full stack drops the
    /// oldest item.
    /// </summary>
    /// <typeparam name="T">The item type.</typeparam>
    public class LimitedStack<T> : IEnumerable<T>
    {
        private readonly LinkedList<T> items = new LinkedList<T>();

        private readonly int maximumHeight;

        /// <summary>
        /// Initializes a new instance of the <see cref="LimitedStack{T}"/> class.
        /// </summary>
        /// <param name="maximumHeight">The most items the stack holds.</param>
        public LimitedStack(int maximumHeight)
        {
            if (maximumHeight < 1)
            {
                throw new ArgumentOutOfRangeException("maximumHeight");
            }

            this.maximumHeight = maximumHeight;
        }

        /// <summary>
        /// Gets the number of items.
        /// </summary>
        public int Count
        {
            get { return this.items.Count; }
        }

        /// <summary>
        /// Puts an item on top, dropping the oldest item if the stack is full.
        /// </summary>
        /// <param name="item">The item.</param>
        public void Push(T item)
        {
            this.items.AddFirst(item);
            if (this.items.Count > this.maximumHeight)
            {
                this.items.RemoveLast();
            }
        }

        /// <summary>
        /// Takes the top item off the stack.
        /// </summary>
        /// <returns>The top item.</returns>
        public T Pop()
        {
            T item = this.Peek();
            this.items.RemoveFirst();
            return item;
        }

        /// <summary>
        /// Returns the top item without taking it off.
        /// </summary>
        /// <returns>The top item.</returns>
        public T Peek()
        {
            if (this.items.Count == 0)
            {
                throw new InvalidOperationException("The stack is empty.");
            }

            return this.items.First.Value;
        }

        /// <summary>
        /// Removes every item.
        /// </summary>
        public void Clear()
        {
            this.items.Clear();
        }

        /// <summary>
        /// Enumerates the items from the top down.
        /// </summary>
        /// <returns>The enumerator.</returns>
        public IEnumerator<T> GetEnumerator()
        {
            return this.items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}

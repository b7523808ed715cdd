using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using NHibernate.Collection;
using NHibernate.Collection.Generic;
using NHibernate.Engine;
using NHibernate.Persister.Collection;
using NHibernate.UserTypes;
using Ralsatra.ApplicationFramework.Foundation.Utility.Collections;

namespace Dalsario.PersistenceAccess.UserTypes
{
    /// <summary>
    /// NHibernate collection type for the model's <see cref="IRalsatraObservableList{T}"/>
    /// properties, mapped as <c>&lt;list collection-type="..."&gt;</c>: the entity holds a
    /// <see cref="PersistentObservableList{T}"/>, which NHibernate tracks and which notifies like
    /// the model's own lists.
    /// </summary>
    /// <typeparam name="T">The element type.</typeparam>
    public class ObservableListType<T> : IUserCollectionType
    {
        /// <inheritdoc />
        public IPersistentCollection Instantiate(ISessionImplementor session, ICollectionPersister persister)
        {
            return new PersistentObservableList<T>(session);
        }

        /// <inheritdoc />
        public IPersistentCollection Wrap(ISessionImplementor session, object collection)
        {
            return new PersistentObservableList<T>(session, (IList<T>)collection);
        }

        /// <inheritdoc />
        public IEnumerable GetElements(object collection)
        {
            return (IEnumerable)collection;
        }

        /// <inheritdoc />
        public bool Contains(object collection, object entity)
        {
            return ((IList<T>)collection).Contains((T)entity);
        }

        /// <inheritdoc />
        public object IndexOf(object collection, object entity)
        {
            return ((IList<T>)collection).IndexOf((T)entity);
        }

        /// <inheritdoc />
        public object ReplaceElements(object original, object target, ICollectionPersister persister, object owner, IDictionary copyCache, ISessionImplementor session)
        {
            var targetList = (IList<T>)target;
            targetList.Clear();
            foreach (T item in (IEnumerable<T>)original)
            {
                targetList.Add(item);
            }

            return target;
        }

        /// <inheritdoc />
        public object Instantiate(int anticipatedSize)
        {
            return new RalsatraObservableList<T>();
        }
    }

    /// <summary>
    /// A persistent list that is an <see cref="IRalsatraObservableList{T}"/>: every change made
    /// through it raises a reset notification.
    /// </summary>
    /// <typeparam name="T">The element type.</typeparam>
    public class PersistentObservableList<T> : PersistentGenericList<T>, IRalsatraObservableList<T>, IList<T>, ICollection<T>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PersistentObservableList{T}"/> class, for
        /// NHibernate to fill.
        /// </summary>
        /// <param name="session">The session.</param>
        public PersistentObservableList(ISessionImplementor session)
            : base(session)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PersistentObservableList{T}"/> class
        /// wrapping a list of a new entity.
        /// </summary>
        /// <param name="session">The session.</param>
        /// <param name="list">The list.</param>
        public PersistentObservableList(ISessionImplementor session, IList<T> list)
            : base(session, list)
        {
        }

        /// <summary>
        /// Raised when the list changes.
        /// </summary>
        [field: System.NonSerialized]
        public event NotifyCollectionChangedEventHandler CollectionChanged;

        /// <summary>
        /// Raised when the count or the items change.
        /// </summary>
        [field: System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Gets or sets the item at an index.
        /// </summary>
        /// <param name="index">The index.</param>
        public new T this[int index]
        {
            get { return base[index]; }
            set { base[index] = value; this.OnChanged(); }
        }

        /// <summary>
        /// Adds an item.
        /// </summary>
        /// <param name="item">The item.</param>
        public new void Add(T item)
        {
            base.Add(item);
            this.OnChanged();
        }

        /// <summary>
        /// Inserts an item.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="item">The item.</param>
        public new void Insert(int index, T item)
        {
            base.Insert(index, item);
            this.OnChanged();
        }

        /// <summary>
        /// Removes an item.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns><c>true</c> if it was in the list.</returns>
        public new bool Remove(T item)
        {
            bool removed = base.Remove(item);
            if (removed)
            {
                this.OnChanged();
            }

            return removed;
        }

        /// <summary>
        /// Removes the item at an index.
        /// </summary>
        /// <param name="index">The index.</param>
        public new void RemoveAt(int index)
        {
            base.RemoveAt(index);
            this.OnChanged();
        }

        /// <summary>
        /// Removes every item.
        /// </summary>
        public new void Clear()
        {
            base.Clear();
            this.OnChanged();
        }

        /// <summary>
        /// Adds the items, raising one notification.
        /// </summary>
        /// <param name="items">The items.</param>
        public void AddRange(IEnumerable<T> items)
        {
            foreach (T item in new List<T>(items))
            {
                base.Add(item);
            }

            this.OnChanged();
        }

        /// <summary>
        /// Removes the items, raising one notification.
        /// </summary>
        /// <param name="items">The items.</param>
        /// <returns><c>true</c> if at least one item was removed.</returns>
        public bool RemoveRange(IEnumerable<T> items)
        {
            bool removed = false;
            foreach (T item in new List<T>(items))
            {
                removed |= base.Remove(item);
            }

            if (removed)
            {
                this.OnChanged();
            }

            return removed;
        }

        private void OnChanged()
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs("Count"));
                propertyChanged(this, new PropertyChangedEventArgs("Item[]"));
            }

            NotifyCollectionChangedEventHandler collectionChanged = this.CollectionChanged;
            if (collectionChanged != null)
            {
                collectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
        }
    }
}

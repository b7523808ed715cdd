// Stand-in for Prism 2 (Microsoft.Practices.Composite.Presentation): an observable, filtered view of a region's views, written from this program's calls.
namespace Microsoft.Practices.Composite.Presentation.Regions
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.Linq;
    using Microsoft.Practices.Composite.Regions;

    /// <summary>
    /// The views of a region that pass a filter (all views, or the active ones). It follows the
    /// region's list and the views' metadata and reports each change with its position.
    /// </summary>
    public class ViewsCollection : IViewsCollection
    {
        private readonly ObservableCollection<ItemMetadata> list;

        private readonly Predicate<ItemMetadata> filter;

        private readonly List<object> filteredItems = new List<object>();

        /// <summary>
        /// Initializes a new instance of the <see cref="ViewsCollection"/> class.
        /// </summary>
        /// <param name="list">The region's views.</param>
        /// <param name="filter">The filter.</param>
        public ViewsCollection(ObservableCollection<ItemMetadata> list, Predicate<ItemMetadata> filter)
        {
            this.list = list;
            this.filter = filter;
            foreach (ItemMetadata metadata in list)
            {
                metadata.MetadataChanged += this.OnMetadataChanged;
            }

            this.list.CollectionChanged += this.OnListChanged;
            this.filteredItems.AddRange(this.CurrentItems());
        }

        /// <inheritdoc />
        public event NotifyCollectionChangedEventHandler CollectionChanged;

        /// <inheritdoc />
        public bool Contains(object value)
        {
            return this.filteredItems.Contains(value);
        }

        /// <inheritdoc />
        public IEnumerator<object> GetEnumerator()
        {
            return this.filteredItems.ToList().GetEnumerator();
        }

        /// <inheritdoc />
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        private IEnumerable<object> CurrentItems()
        {
            return this.list.Where(m => this.filter(m)).Select(m => m.Item);
        }

        private void OnListChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                foreach (ItemMetadata metadata in e.OldItems)
                {
                    metadata.MetadataChanged -= this.OnMetadataChanged;
                }
            }

            if (e.NewItems != null)
            {
                foreach (ItemMetadata metadata in e.NewItems)
                {
                    metadata.MetadataChanged += this.OnMetadataChanged;
                }
            }

            this.Synchronize();
        }

        private void OnMetadataChanged(object sender, EventArgs e)
        {
            this.Synchronize();
        }

        /// <summary>
        /// Brings the filtered list up to date, raising a Remove for each view that left and an Add
        /// for each view that came, at their positions.
        /// </summary>
        private void Synchronize()
        {
            List<object> current = this.CurrentItems().ToList();

            for (int index = this.filteredItems.Count - 1; index >= 0; index--)
            {
                object item = this.filteredItems[index];
                if (!current.Contains(item))
                {
                    this.filteredItems.RemoveAt(index);
                    this.Raise(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, item, index));
                }
            }

            for (int index = 0; index < current.Count; index++)
            {
                object item = current[index];
                if (!this.filteredItems.Contains(item))
                {
                    int position = Math.Min(index, this.filteredItems.Count);
                    this.filteredItems.Insert(position, item);
                    this.Raise(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, item, position));
                }
            }
        }

        private void Raise(NotifyCollectionChangedEventArgs e)
        {
            NotifyCollectionChangedEventHandler handler = this.CollectionChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}

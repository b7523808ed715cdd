// Stand-in for Prism 2 (Microsoft.Practices.Composite.Presentation): a region holding views, written from this program's calls.
namespace Microsoft.Practices.Composite.Presentation.Regions
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Globalization;
    using System.Linq;
    using System.Windows;
    using Microsoft.Practices.Composite.Regions;

    /// <summary>
    /// A region: its views, which of them are active, and its behaviors. A view added with a region
    /// manager scope gets a new region manager, set on it (when it is a
    /// <see cref="DependencyObject"/>) so that regions inside the view register there.
    /// </summary>
    public class Region : IRegion
    {
        private readonly ObservableCollection<ItemMetadata> itemMetadataCollection = new ObservableCollection<ItemMetadata>();

        private string name;

        private object context;

        private IRegionManager regionManager;

        private ViewsCollection views;

        private ViewsCollection activeViews;

        /// <summary>
        /// Initializes a new instance of the <see cref="Region"/> class.
        /// </summary>
        public Region()
        {
            this.Behaviors = new RegionBehaviorCollection(this);
        }

        /// <inheritdoc />
        public event PropertyChangedEventHandler PropertyChanged;

        /// <inheritdoc />
        public IRegionBehaviorCollection Behaviors { get; private set; }

        /// <inheritdoc />
        public object Context
        {
            get
            {
                return this.context;
            }

            set
            {
                if (this.context != value)
                {
                    this.context = value;
                    this.OnPropertyChanged("Context");
                }
            }
        }

        /// <inheritdoc />
        public string Name
        {
            get
            {
                return this.name;
            }

            set
            {
                if (this.name != null && this.name != value)
                {
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, "The region name cannot be changed once set (it is '{0}').", this.name));
                }

                if (string.IsNullOrEmpty(value))
                {
                    throw new ArgumentException("The region name must not be empty.", "value");
                }

                this.name = value;
                this.OnPropertyChanged("Name");
            }
        }

        /// <inheritdoc />
        public virtual IViewsCollection Views
        {
            get
            {
                if (this.views == null)
                {
                    this.views = new ViewsCollection(this.itemMetadataCollection, m => true);
                }

                return this.views;
            }
        }

        /// <inheritdoc />
        public virtual IViewsCollection ActiveViews
        {
            get
            {
                if (this.activeViews == null)
                {
                    this.activeViews = new ViewsCollection(this.itemMetadataCollection, m => m.IsActive);
                }

                return this.activeViews;
            }
        }

        /// <inheritdoc />
        public IRegionManager RegionManager
        {
            get
            {
                return this.regionManager;
            }

            set
            {
                if (this.regionManager != value)
                {
                    this.regionManager = value;
                    this.OnPropertyChanged("RegionManager");
                }
            }
        }

        /// <summary>
        /// Gets the views with their metadata.
        /// </summary>
        protected ObservableCollection<ItemMetadata> ItemMetadataCollection
        {
            get { return this.itemMetadataCollection; }
        }

        /// <inheritdoc />
        public IRegionManager Add(object view)
        {
            return this.Add(view, null, false);
        }

        /// <inheritdoc />
        public IRegionManager Add(object view, string viewName)
        {
            if (string.IsNullOrEmpty(viewName))
            {
                throw new ArgumentException("The view name must not be empty.", "viewName");
            }

            return this.Add(view, viewName, false);
        }

        /// <inheritdoc />
        public virtual IRegionManager Add(object view, string viewName, bool createRegionManagerScope)
        {
            IRegionManager manager = createRegionManagerScope ? this.RegionManager.CreateRegionManager() : this.RegionManager;
            this.InnerAdd(view, viewName, manager);
            return manager;
        }

        /// <inheritdoc />
        public virtual void Remove(object view)
        {
            ItemMetadata metadata = this.GetItemMetadataOrThrow(view);
            this.itemMetadataCollection.Remove(metadata);

            var dependencyObject = view as DependencyObject;
            if (dependencyObject != null && Regions.RegionManager.GetRegionManager(dependencyObject) == this.RegionManager)
            {
                dependencyObject.ClearValue(Regions.RegionManager.RegionManagerProperty);
            }
        }

        /// <inheritdoc />
        public virtual void Activate(object view)
        {
            this.GetItemMetadataOrThrow(view).IsActive = true;
        }

        /// <inheritdoc />
        public virtual void Deactivate(object view)
        {
            this.GetItemMetadataOrThrow(view).IsActive = false;
        }

        /// <inheritdoc />
        public virtual object GetView(string viewName)
        {
            if (string.IsNullOrEmpty(viewName))
            {
                throw new ArgumentException("The view name must not be empty.", "viewName");
            }

            ItemMetadata metadata = this.itemMetadataCollection.FirstOrDefault(m => m.Name == viewName);
            return metadata == null ? null : metadata.Item;
        }

        /// <summary>
        /// Raises <see cref="PropertyChanged"/>.
        /// </summary>
        /// <param name="propertyName">The property.</param>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private void InnerAdd(object view, string viewName, IRegionManager scopedRegionManager)
        {
            if (this.itemMetadataCollection.Any(m => m.Item == view))
            {
                throw new InvalidOperationException("The view already exists in the region.");
            }

            if (viewName != null && this.itemMetadataCollection.Any(m => m.Name == viewName))
            {
                throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, "A view named '{0}' already exists in the region.", viewName));
            }

            var metadata = new ItemMetadata(view) { Name = viewName };

            var dependencyObject = view as DependencyObject;
            if (dependencyObject != null)
            {
                Regions.RegionManager.SetRegionManager(dependencyObject, scopedRegionManager);
            }

            this.itemMetadataCollection.Add(metadata);
        }

        private ItemMetadata GetItemMetadataOrThrow(object view)
        {
            if (view == null)
            {
                throw new ArgumentNullException("view");
            }

            ItemMetadata metadata = this.itemMetadataCollection.FirstOrDefault(m => m.Item == view);
            if (metadata == null)
            {
                throw new ArgumentException("The view is not in the region.", "view");
            }

            return metadata;
        }
    }
}

// Stand-in for Prism 2 (Microsoft.Practices.Composite): the region contracts, written from this program's calls.
namespace Microsoft.Practices.Composite.Regions
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;

    /// <summary>
    /// Keeps the regions of a scope of the user interface.
    /// </summary>
    public interface IRegionManager
    {
        /// <summary>Gets the regions.</summary>
        IRegionCollection Regions { get; }

        /// <summary>
        /// Creates a new, empty region manager for a nested scope.
        /// </summary>
        /// <returns>The new manager.</returns>
        IRegionManager CreateRegionManager();
    }

    /// <summary>
    /// The regions of a region manager, by name.
    /// </summary>
    public interface IRegionCollection : IEnumerable<IRegion>
    {
        /// <summary>Gets the region of a name.</summary>
        /// <param name="regionName">The name.</param>
        IRegion this[string regionName] { get; }

        /// <summary>Adds a region.</summary>
        /// <param name="region">The region.</param>
        void Add(IRegion region);

        /// <summary>Removes the region of a name.</summary>
        /// <param name="regionName">The name.</param>
        /// <returns><c>true</c> if it was there.</returns>
        bool Remove(string regionName);

        /// <summary>Tells whether a region of a name is there.</summary>
        /// <param name="regionName">The name.</param>
        /// <returns><c>true</c> if it is.</returns>
        bool ContainsRegionWithName(string regionName);
    }

    /// <summary>
    /// A place of the user interface holding views, some of them active.
    /// </summary>
    public interface IRegion : INotifyPropertyChanged
    {
        /// <summary>Gets every view, in the order added.</summary>
        IViewsCollection Views { get; }

        /// <summary>Gets the active views.</summary>
        IViewsCollection ActiveViews { get; }

        /// <summary>Gets or sets data shared with the views.</summary>
        object Context { get; set; }

        /// <summary>Gets or sets the region's name (set once).</summary>
        string Name { get; set; }

        /// <summary>Gets or sets the region manager the region is in.</summary>
        IRegionManager RegionManager { get; set; }

        /// <summary>Gets the behaviors of the region.</summary>
        IRegionBehaviorCollection Behaviors { get; }

        /// <summary>Adds a view.</summary>
        /// <param name="view">The view.</param>
        /// <returns>The region manager of the view.</returns>
        IRegionManager Add(object view);

        /// <summary>Adds a named view.</summary>
        /// <param name="view">The view.</param>
        /// <param name="viewName">The view's name, or <c>null</c>.</param>
        /// <returns>The region manager of the view.</returns>
        IRegionManager Add(object view, string viewName);

        /// <summary>Adds a named view, optionally with a region manager of its own.</summary>
        /// <param name="view">The view.</param>
        /// <param name="viewName">The view's name, or <c>null</c>.</param>
        /// <param name="createRegionManagerScope"><c>true</c> to give the view a new region manager.</param>
        /// <returns>The region manager of the view: the new one, or the region's.</returns>
        IRegionManager Add(object view, string viewName, bool createRegionManagerScope);

        /// <summary>Removes a view.</summary>
        /// <param name="view">The view.</param>
        void Remove(object view);

        /// <summary>Marks a view active.</summary>
        /// <param name="view">The view.</param>
        void Activate(object view);

        /// <summary>Marks a view inactive.</summary>
        /// <param name="view">The view.</param>
        void Deactivate(object view);

        /// <summary>Gets a view by its name.</summary>
        /// <param name="viewName">The name.</param>
        /// <returns>The view, or <c>null</c>.</returns>
        object GetView(string viewName);
    }

    /// <summary>
    /// An observable, read-only set of views.
    /// </summary>
    public interface IViewsCollection : IEnumerable<object>, INotifyCollectionChanged
    {
        /// <summary>Tells whether a view is in the set.</summary>
        /// <param name="value">The view.</param>
        /// <returns><c>true</c> if it is.</returns>
        bool Contains(object value);
    }

    /// <summary>
    /// Logic attached to a region.
    /// </summary>
    public interface IRegionBehavior
    {
        /// <summary>Gets or sets the region (before <see cref="Attach"/>).</summary>
        IRegion Region { get; set; }

        /// <summary>Starts the behavior on its region.</summary>
        void Attach();
    }

    /// <summary>
    /// The behaviors of a region, by key.
    /// </summary>
    public interface IRegionBehaviorCollection : IEnumerable<KeyValuePair<string, IRegionBehavior>>
    {
        /// <summary>Gets the behavior of a key.</summary>
        /// <param name="key">The key.</param>
        IRegionBehavior this[string key] { get; }

        /// <summary>Adds a behavior and attaches it to the region.</summary>
        /// <param name="key">The key, unique in the region.</param>
        /// <param name="regionBehavior">The behavior.</param>
        void Add(string key, IRegionBehavior regionBehavior);

        /// <summary>Tells whether a behavior of a key is there.</summary>
        /// <param name="key">The key.</param>
        /// <returns><c>true</c> if it is.</returns>
        bool ContainsKey(string key);
    }

    /// <summary>
    /// Creates the behaviors every new region gets, by key.
    /// </summary>
    public interface IRegionBehaviorFactory : IEnumerable<string>
    {
        /// <summary>Registers a behavior type under a key unless the key is taken.</summary>
        /// <param name="behaviorKey">The key.</param>
        /// <param name="behaviorType">The behavior's type.</param>
        void AddIfMissing(string behaviorKey, Type behaviorType);

        /// <summary>Tells whether a key is registered.</summary>
        /// <param name="behaviorKey">The key.</param>
        /// <returns><c>true</c> if it is.</returns>
        bool ContainsKey(string behaviorKey);

        /// <summary>Creates the behavior of a key.</summary>
        /// <param name="key">The key.</param>
        /// <returns>The behavior.</returns>
        IRegionBehavior CreateFromKey(string key);
    }

    /// <summary>
    /// Turns a control into a region.
    /// </summary>
    public interface IRegionAdapter
    {
        /// <summary>
        /// Creates a region for a control.
        /// </summary>
        /// <param name="regionTarget">The control.</param>
        /// <param name="regionName">The region's name.</param>
        /// <returns>The region.</returns>
        IRegion Initialize(object regionTarget, string regionName);
    }
}

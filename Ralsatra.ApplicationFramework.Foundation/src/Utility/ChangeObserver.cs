namespace Ralsatra.ApplicationFramework.Foundation.Utility
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Globalization;
    using System.Reflection;
    using Ralsatra.ApplicationFramework.Internationalization;

    /// <summary>
    /// The change observer allows observing objects for changes.
    /// </summary>
    public class ChangeObserver
    {
        /// <summary>
        /// The observed instances.
        /// </summary>
        private readonly ObservedInstanceCollection observedInstances;

        /// <summary>
        /// The path to observe.
        /// </summary>
        private readonly string pathToObserve;

        /// <summary>
        /// The flag that defines whether the child instances of the observed objects should be observed too.
        /// </summary>
        private readonly bool observeChildInstances;

        /// <summary>
        /// Initializes a new instance of the <see cref="ChangeObserver"/> class.
        /// </summary>
        /// <param name="rootObjectToObserve">The object to observe.</param>
        public ChangeObserver(INotifyPropertyChanged rootObjectToObserve)
            : this(rootObjectToObserve, null, false)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ChangeObserver"/> class.
        /// </summary>
        /// <param name="rootObjectToObserve">The object to observe.</param>
        /// <param name="pathToObserve">The path to observe where parts are seperated by '.'.</param>
        public ChangeObserver(INotifyPropertyChanged rootObjectToObserve, string pathToObserve)
            : this(rootObjectToObserve, pathToObserve, false)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ChangeObserver"/> class.
        /// </summary>
        /// <param name="rootObjectToObserve">The object to observe.</param>
        /// <param name="pathToObserve">The path to observe where parts are seperated by '.'.</param>
        /// <param name="observeChildInstances">Determines whether child instances of the observed objects should be observed, too.</param>
        public ChangeObserver(INotifyPropertyChanged rootObjectToObserve, string pathToObserve, bool observeChildInstances)
        {
            // Paths map to entries and instances map back to their paths, so one object reachable
            // by two paths is tracked under both and an event can be traced to its entry.
            this.observedInstances = new ObservedInstanceCollection();

            // A null path means the whole tree is observed and no branch filter is applied in
            // Subscribe or in Instance_PropertyChanged.
            this.pathToObserve = pathToObserve;
            this.observeChildInstances = observeChildInstances;

            // The root is keyed under the empty path, which is also the key the public Unsubscribe
            // starts from.
            this.Subscribe(rootObjectToObserve, string.Empty, string.Empty);
        }

        /// <summary>
        /// Occurs when an observed instance has changed.
        /// </summary>
        public event EventHandler<ObservedInstanceChangedEventArgs> ObservedInstanceChanged;

        /// <summary>
        /// Subscribes the given instance.
        /// </summary>
        /// <param name="instanceToObserve">The instance to subscribe for.</param>
        /// <param name="name">The name of the property.</param>
        /// <param name="path">The path of the property.</param>
        private void Subscribe(INotifyPropertyChanged instanceToObserve, string name, string path)
        {
            // Each call records one node of the tree; the entry is filled before it is added so
            // the collection can index it by its instance.
            var entry = new ObservedInstance();
            entry.Instance = instanceToObserve;
            entry.InstanceName = name;
            entry.InstancePath = path;

            // An instance already held under another path keeps its single handler and subtree.
            var alreadyObserved = (instanceToObserve != null) && (this.observedInstances.GetObservedInstanceBySender(instanceToObserve) != null);

            // add the observed instance all the time, even if it is null, because it may be usefull to have loose nodes in the observed instances
            // the Unsubscribe method must deal with this case
            this.observedInstances.AddObservedInstance(path, entry);

            // A null instance still gets an entry so a later property change at this path can find
            // it and replace it with the new value.
            if (instanceToObserve != null && !alreadyObserved)
            {
                // One handler serves every instance; the sender is mapped back to its entry to
                // find the path that changed.
                instanceToObserve.PropertyChanged += this.Instance_PropertyChanged;

                // Collections are watched for item changes as well, and their current items are
                // subscribed under indexed paths such as "Items[0]".
                if (instanceToObserve is INotifyCollectionChanged)
                {
                    ((INotifyCollectionChanged)instanceToObserve).CollectionChanged += this.Instance_CollectionChanged;
                    this.SubscribeCollection(entry);
                }

                // Only properties whose type implements INotifyPropertyChanged become child nodes;
                // plain values are reported only through their owner's event.
                foreach (PropertyDescriptor propertyInfo in TypeDescriptor.GetProperties(instanceToObserve))
                {
                    // check if the type of the property implements the INotifyPropertyChanged interface
                    if (propertyInfo.PropertyType.GetInterface("INotifyPropertyChanged") != null)
                    {
                        // The property name, not its value, builds the path, so a child path
                        // exists even while its value is null.
                        string subInstanceName = propertyInfo.Name;
                        // For the root the path is just the name, for example "Address"; below it,
                        // "Address.Street".
                        string subInstancePath = this.BuildPath(path, subInstanceName);

                        // do not subscribe to each child instance, if the given observation path is not a subpath of the current path
                        // and the current path is not a subpath of the given observation path this is simply a different branch of the object tree
                        // so no need to observe this
                        if ((this.pathToObserve == null) || this.pathToObserve.StartsWith(subInstancePath, StringComparison.Ordinal)
                            || (subInstancePath.StartsWith(this.pathToObserve, StringComparison.Ordinal) && this.observeChildInstances))
                        {
                            // get the instance to assign the propertychanged event handler, since the type is not sure at this point, the property must be resolved again
                            var subInstanceToObserver = instanceToObserve.GetType().InvokeMember(
                                subInstanceName,
                                BindingFlags.GetProperty,
                                null,
                                instanceToObserve,
                                null,
                                CultureInfo.InvariantCulture) as INotifyPropertyChanged;

                            // Recursion follows the object graph; an object already observed is
                            // not entered again, and adding a path
                            // already held throws from the dictionary.
                            this.Subscribe(subInstanceToObserver, subInstanceName, subInstancePath);
                            // The child path is recorded on the parent so Unsubscribe can walk the
                            // same branches back down.
                            entry.SubInstancePaths.Add(subInstancePath);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unsubscribes the instance on the given path.
        /// </summary>
        /// <param name="instanceToObservePath">The instance path to unsubscribe.</param>
        private void Unsubscribe(string instanceToObservePath)
        {
            // Unknown paths are ignored, so unsubscribing twice or unsubscribing a branch that was
            // filtered out does nothing.
            if (this.observedInstances.ContainsKey(instanceToObservePath))
            {
                // get the object to observe
                var entry = this.observedInstances.GetObservedInstanceByKey(instanceToObservePath);

                // entry no longer to watch
                this.observedInstances.RemoveObservedInstance(instanceToObservePath);

                // if the instance is null we can simply ignore it, that's the clean way
                if (entry.Instance != null)
                {
                    // Detaching here stops the observer from receiving events from an object that
                    // has been replaced or removed.
                    var lastPath = this.observedInstances.GetObservedInstanceBySender(entry.Instance) == null;
                    if (lastPath)
                    {
                        entry.Instance.PropertyChanged -= this.Instance_PropertyChanged;
                    }

                    if (lastPath && entry.Instance is INotifyCollectionChanged)
                    {
                        ((INotifyCollectionChanged)entry.Instance).CollectionChanged -= this.Instance_CollectionChanged;
                    }

                    // Children are removed after their parent, following the paths recorded when
                    // the parent was subscribed.
                    foreach (string subInstancePath in entry.SubInstancePaths)
                    {
                        this.Unsubscribe(subInstancePath);
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes the given collection instance.
        /// </summary>
        /// <param name="instanceToObserve">The instance to observe.</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303", Justification = "RK: We create a technical string that is not part of globalization.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1304", Justification = "RK: We create a technical string that is not part of globalization.")]
        private void SubscribeCollection(ObservedInstance instanceToObserve)
        {
            // The counter only advances on items that implement INotifyPropertyChanged, so "[2]"
            // is the third such item, not the third item in the collection; for items A, 5, B the
            // paths are "[0]" for A and "[1]" for B.
            var counter = 0;
            // Enumerates the live collection; a collection change raised during this loop would
            // alter it while it is enumerated.
            foreach (var item in (System.Collections.IEnumerable)instanceToObserve.Instance)
            {
                var instance = item as INotifyPropertyChanged;
                if (instance != null)
                {
                    // The name gets the same index suffix as the path, for example "Orders[1]".
                    var instanceName = StringFormatter.Format("{0}[{1}]", instanceToObserve.InstanceName, counter);
                    var instancePath = StringFormatter.Format("{0}[{1}]", instanceToObserve.InstancePath, counter);
                    this.Subscribe(instance, instanceName, instancePath);

                    // The item path joins the same list as property child paths, so both are
                    // removed together.
                    instanceToObserve.SubInstancePaths.Add(instancePath);
                    counter++;
                }
            }
        }

        /// <summary>
        /// Unsubscribes the collection items.
        /// </summary>
        /// <param name="instance">The instance.</param>
        private void UnSubscribeCollection(ObservedInstance instance)
        {
            // The paths stay in SubInstancePaths after removal, so the list keeps growing with
            // every collection change and later passes try to remove the stale paths again, which
            // the ContainsKey check turns into no-ops.
            foreach (var subInstancePath in instance.SubInstancePaths)
            {
                this.Unsubscribe(subInstancePath);
            }
        }

        /// <summary>
        /// Gets called when an item of the current instance changes.
        /// </summary>
        /// <param name="sender">The object which triggered the event.</param>
        /// <param name="e">The event argument.</param>
        private void Instance_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Any collection change simply discards all item subscriptions and rebuilds them,
            // because indices shift on insert, remove and move.
            var observedInstance = this.observedInstances.GetObservedInstanceBySender(sender);
            
            // Removal must come before resubscribing, otherwise re-adding an index path that still
            // exists throws a duplicate key error.
            this.UnSubscribeCollection(observedInstance);
            this.SubscribeCollection(observedInstance);
        }

        /// <summary>
        /// Gets called when the current instance changes.
        /// </summary>
        /// <param name="sender">The object which triggered the event.</param>
        /// <param name="e">The event argument.</param>
        private void Instance_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // check if the relative path for the current instance is already subscribed
            var observedInstance = this.observedInstances.GetObservedInstanceBySender(sender);
            // Combines the sender's path with the property name, for example "Customer" and "Name"
            // give "Customer.Name".
            var path = string.IsNullOrEmpty(e.PropertyName) ? observedInstance.InstancePath : this.BuildPath(observedInstance.InstancePath, e.PropertyName);

            // only handle instance updates on a previously registered path
            // we cannot handle instances set for a previously null path, because we are not notified by the INotifyPropertyChanged interface
            if (!string.IsNullOrEmpty(e.PropertyName) && this.observedInstances.ContainsKey(path))
            {
                // Reads the new property value by reflection, since the property's declared type
                // is not known here; a non-notifying value becomes null.
                var changedInstance = observedInstance.Instance.GetType().InvokeMember(
                    e.PropertyName,
                    BindingFlags.GetProperty,
                    null,
                    observedInstance.Instance,
                    null,
                    CultureInfo.InvariantCulture) as INotifyPropertyChanged;

                // The old subtree is dropped before the new value is subscribed at the same path,
                // as the path key must be unique.
                this.Unsubscribe(path);
                // The new value may be null, which keeps a loose node at this path for the next
                // replacement.
                this.Subscribe(changedInstance, e.PropertyName, path);
            }

            // check if the current path is observed by the basepath or vice versa
            if ((this.pathToObserve == null) || this.pathToObserve.StartsWith(path, StringComparison.Ordinal) || path.StartsWith(this.pathToObserve, StringComparison.Ordinal)
                && this.observeChildInstances)
            {
                // The sender, not the changed value, is reported with the full path of the change.
                this.OnObservedInstanceChanged(sender, path);
            }
        }

        /// <summary>
        /// Raises the ObservedInstanceChanged event.
        /// </summary>
        /// <param name="observedInstance">The observed instance.</param>
        /// <param name="changePath">The change path.</param>
        private void OnObservedInstanceChanged(object observedInstance, string changePath)
        {
            // Nobody may be listening; raising with no handler would throw.
            if (this.ObservedInstanceChanged != null)
            {
                this.ObservedInstanceChanged(this, new ObservedInstanceChangedEventArgs(observedInstance, changePath));
            }
        }

        /// <summary>
        /// Unsubscribes from all observed instances, starting at the root object.
        /// </summary>
        public void Unsubscribe()
        {
            // The root was registered under the empty path, so this removes the whole tree.
            this.Unsubscribe(string.Empty);
        }

        /// <summary>
        /// Builds a path from the given base path and the extension.
        /// </summary>
        /// <param name="basePath">The base path.</param>
        /// <param name="extension">The part to append.</param>
        /// <returns>The combined path.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303", Justification = "RK: We create a technical string that is not part of globalization.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1304", Justification = "RK: We create a technical string that is not part of globalization.")]
        private string BuildPath(string basePath, string extension)
        {
            // Without this, top-level paths would start with a dot.
            if (string.IsNullOrEmpty(basePath))
            {
                return extension;
            }

            // Dot-separated segments match the format expected for the path to observe.
            return StringFormatter.Format("{0}.{1}", basePath, extension);
        }

        /// <summary>
        /// Represents the instance to observe.
        /// </summary>
        private class ObservedInstance
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="ObservedInstance"/> class.
            /// </summary>
            public ObservedInstance()
            {
                // Starts empty so child and item paths can be appended during subscription.
                this.SubInstancePaths = new List<string>();
            }

            /// <summary>
            /// Gets or sets the instance.
            /// </summary>
            public INotifyPropertyChanged Instance { get; set; }

            /// <summary>
            /// Gets or sets the name of the instance.
            /// </summary>
            public string InstanceName { get; set; }

            /// <summary>
            /// Gets or sets the instance path.
            /// </summary>
            public string InstancePath { get; set; }

            /// <summary>
            /// Gets or sets the sub instance paths.
            /// </summary>
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "We control the visibility of the entire object. It is only an internal value object.")]
            public List<string> SubInstancePaths { get; set; }
        }

        /// <summary>
        /// A dictionary for observed items.
        /// </summary>
        private class ObservedInstanceCollection
        {
            /// <summary>
            /// A dictionary for observed items by their path.
            /// </summary>
            private readonly Dictionary<string, ObservedInstance> observedInstanceByPath;

            /// <summary>
            /// A dictionary of observed paths by their instances.
            /// </summary>
            private readonly Dictionary<object, List<string>> observedPathsByInstance;

            /// <summary>
            /// Initializes a new instance of the <see cref="ObservedInstanceCollection"/> class.
            /// </summary>
            public ObservedInstanceCollection()
            {
                // Both maps must be updated together; the reverse map lets an event sender be
                // found without scanning every path.
                this.observedInstanceByPath = new Dictionary<string, ObservedInstance>();
                // Keys use the object's own equality, so objects overriding Equals may share a
                // list of paths.
                this.observedPathsByInstance = new Dictionary<object, List<string>>();
            }

            /// <summary>
            /// Gets an observed instance by its sender.
            /// </summary>
            /// <param name="sender">The sender.</param>
            /// <returns>Observed instance.</returns>
            public ObservedInstance GetObservedInstanceBySender(object sender)
            {
                // Returns null when the sender is not tracked, which the event handlers then
                // dereference.
                ObservedInstance match = null;
                if (this.observedPathsByInstance.ContainsKey(sender))
                {
                    foreach (string path in this.observedPathsByInstance[sender])
                    {
                        // Reference comparison picks the entry holding this exact object rather
                        // than an equal one.
                        if (this.observedInstanceByPath[path].Instance == sender)
                        {
                            match = this.observedInstanceByPath[path];
                            break;
                        }
                    }
                }

                return match;
            }

            /// <summary>
            /// Gets an observed instance by its dictionary key.
            /// </summary>
            /// <param name="key">The key.</param>
            /// <returns>Observed instance.</returns>
            public ObservedInstance GetObservedInstanceByKey(string key)
            {
                // Returns null for an unknown key instead of throwing.
                if (this.observedInstanceByPath.ContainsKey(key))
                {
                    return this.observedInstanceByPath[key];
                }

                return null;
            }

            /// <summary>
            /// Determines whether an ObservedInstance with the provided key exists in the collection.
            /// </summary>
            /// <param name="key">The key.</param>
            /// <returns>true if the instance with the provided key exists in the collection; otherwise, false.</returns>
            public bool ContainsKey(string key)
            {
                return this.observedInstanceByPath.ContainsKey(key);
            }

            /// <summary>
            /// Adds an observed instance to the dictionary under the provided key.
            /// </summary>
            /// <param name="key">The key.</param>
            /// <param name="instance">The instance to be added.</param>
            /// <remarks>
            /// If instance is null then it is observed but no path to child nodes are known.
            /// If it is not null we save a reference to an otherwise dangling observed element, the path to the element. This info will then be used for better performance in the Instance_PropertyChanged() method.
            /// </remarks>
            public void AddObservedInstance(string key, ObservedInstance instance)
            {
                // add the item to the observed path, it must be unique
                this.observedInstanceByPath.Add(key, instance);

                // add the observed instance to the observed instances
                // if instance is null then it is observed but no path to child nodes are known - so no need to observe this
                if (instance.Instance != null)
                {
                    // An instance reached by more than one path keeps one list with every path it
                    // is known under.
                    if (this.observedPathsByInstance.ContainsKey(instance.Instance))
                    {
                        // check if the path is already in the collection, if yes - skip the add operation
                        bool found = false;

                        List<string> paths = this.observedPathsByInstance[instance.Instance];
                        foreach (var item in paths)
                        {
                            // Skips duplicate paths so removing one path later does not leave a
                            // copy behind.
                            if (item == key)
                            {
                                found = true;
                                break;
                            }
                        }

                        if (!found)
                        {
                            paths.Add(key);
                        }
                    }
                    else
                    {
                        // First path seen for this instance.
                        List<string> paths = new List<string>();
                        paths.Add(key);
                        this.observedPathsByInstance.Add(instance.Instance, paths);
                    }
                }
            }

            /// <summary>
            /// Removes an observed instance with the provided key.
            /// </summary>
            /// <param name="key">The key of the observed instance to be removed.</param>
            public void RemoveObservedInstance(string key)
            {
                // Throws for an unknown key; callers check ContainsKey first.
                ObservedInstance observedInstanceToRemove = this.observedInstanceByPath[key];
                this.observedInstanceByPath.Remove(key);

                if (observedInstanceToRemove.Instance != null)
                {
                    if (this.observedPathsByInstance.ContainsKey(observedInstanceToRemove.Instance))
                    {
                        List<string> paths = this.observedPathsByInstance[observedInstanceToRemove.Instance];
                        // The last path removes the instance from the reverse map so it is no
                        // longer held there.
                        if ((paths.Count == 1) && (paths[0] == key))
                        {
                            this.observedPathsByInstance.Remove(observedInstanceToRemove.Instance);
                        }
                        else if (paths.IndexOf(key) >= 0)
                        {
                            paths.Remove(key);
                        }
                    }
                }
            }
        }
    }
}

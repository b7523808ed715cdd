namespace Ralsatra.ApplicationFramework.Foundation.Utility
{
    using System;

    /// <summary>
    /// The Event Data for observed instance changed events.
    /// </summary>
    /// <example>
    /// using Ralsatra.ApplicationFramework.Foundation.Utility
    /// using System;
    ///
    /// public void CreateAndSubscribeInstanceObserver()
    /// {
    ///    // Initialize
    ///    NewObservedInstance(this.newObservedInstance);
    ///
    ///    this.instanceObserver = new PropertyChangedDispatcher();
    ///    this.instanceObserver.ObservedInstanceChanged += this.OnObservedInstanceChanged;
    /// }
    ///
    /// public void OnObservedInstanceChanged(object sender, ObservedInstanceChangedEventArgs e)
    /// {
    ///    if (e.ChangedPath == "ObservedPropertyName")
    ///    {
    ///       // Do something with the PropertyChanged event
    ///    }
    /// 
    ///    Console.WriteLine("ObservedInstanceChanged on {0} (path: {1}) was raised for Instance: {2}", sender, e.ChangedPath, e.ObservedInstance);
    /// }
    ///
    /// public void UnsubscribeInstanceObserver()
    /// {
    ///    this.instanceObserver.ObservedInstanceChanged -= this.OnObservedInstanceChanged;
    /// }
    /// </example>
    public class ObservedInstanceChangedEventArgs : EventArgs
    {
        /// <summary>
        /// The path to the changed property, whereby the path is relative to the
        /// ObservedInstance. 
        /// This property is only filled if the ObservedInstance implements the 
        /// System.ComponentModel.INotifyPropertyChanged and / or 
        /// System.Collections.Specialized.INotifyCollectionChanged interface.
        /// </summary>
        private readonly string changedPath;

        /// <summary>
        /// Holds the ObservedInstance of this observer event arg.
        /// </summary>
        private readonly object observedInstance;

        /// <summary>
        /// Initializes a new instance of the <see cref="ObservedInstanceChangedEventArgs" /> class.
        /// </summary>
        /// <param name="observedInstance">The observed instance.</param>
        /// <param name="changedPath">The changed path.</param>
        public ObservedInstanceChangedEventArgs(object observedInstance, string changedPath)
        {
            // Both values are stored exactly as given; neither null instance nor null or empty
            // path is rejected, so handlers must cope with either.
            this.changedPath = changedPath;
            this.observedInstance = observedInstance;
        }

        /// <summary>
        /// Gets the observed instance.
        /// </summary>
        public object ObservedInstance
        {
            // Read-only and set once in the constructor, so every handler of one raised event sees
            // the same instance.
            get
            {
                return this.observedInstance;
            }
        }

        /// <summary>
        /// Gets the changed path.
        /// </summary>
        public string ChangedPath
        {
            // Relative to ObservedInstance, not to the sender; compare it against a property name
            // or path of the observed object itself.
            get
            {
                return this.changedPath;
            }
        }
    }
}

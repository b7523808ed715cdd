using System.ComponentModel;

namespace Ralsatra.ApplicationFramework.Presentation.Utility
{
    /// <summary>
    /// Derives from PropertyChangedEventArgs so it can be raised through a standard PropertyChanged
    /// event. Handlers that need the values cast the args to this type.
    /// </summary>
    public class RalsatraPropertyChangedEventArgs : PropertyChangedEventArgs
    {
        #region Constructor
        /// <summary>
        /// Constructor for a RalsatraPropertyChangedEventArgs.
        /// </summary>
        /// <param name="propertyName">The name of the property that has changed. May be null.</param>
        /// <param name="oldValue">The old value of the property that has changed. May be null.</param>
        /// <param name="newValue">The new value of the property that has changed. May be null.</param>
        public RalsatraPropertyChangedEventArgs(string propertyName, object oldValue, object newValue)
            : base(propertyName) 
        {
            // Both setters are private, so the values are fixed after construction.
            OldValue = oldValue;
            NewValue = newValue;
        }
        #endregion

        #region Properties
        /// <summary>
        /// The old value of the property of an object which has changed. May be <code>null</code>, but will usually be set except for cases 
        /// where the object is newly created or an event is fired in the context of initializing a property.
        /// </summary>
        public object OldValue { get; private set; }

        /// <summary>
        /// The new value of the property of an object which has changed. May be <code>null</code>, but will usually be set except for cases 
        /// where an event is fired in the context of de-initializing a property.
        /// </summary>
        public object NewValue { get; private set; }
        #endregion
    }
}

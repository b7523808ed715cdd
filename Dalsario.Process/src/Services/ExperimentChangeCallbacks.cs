namespace Dalsario.Process.Services
{
    using System.Collections.Specialized;
    using System.ComponentModel;

    /// <summary>
    /// Called when a property of an object of the experiment tree changed.
    /// </summary>
    /// <param name="sender">The object.</param>
    /// <param name="e">The property changed.</param>
    public delegate void PropertyChangedCallCallback(object sender, PropertyChangedEventArgs e);

    /// <summary>
    /// Called when a collection of the experiment tree changed.
    /// </summary>
    /// <param name="sender">The collection.</param>
    /// <param name="e">The change.</param>
    public delegate void CollectionChangedCallback(object sender, NotifyCollectionChangedEventArgs e);
}

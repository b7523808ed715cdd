namespace Device.VALRIFEN.Interfaces
{
    /// <summary>
    /// Handles the change of a property of the cycler connection, passing the property's name and its new value.
    /// </summary>
    /// <param name="sender">The connection.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <param name="property">The new value.</param>
    public delegate void PropertyChangedEventHandler(object sender, string propertyName, object property);
}

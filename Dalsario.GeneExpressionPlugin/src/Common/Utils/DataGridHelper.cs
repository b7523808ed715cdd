namespace Dalsario.GeneExpressionPlugin.Common.Utils
{
    using System;
    using System.Windows;

    /// <summary>
    /// Attached settings of the grid columns (the property a column edits, the value deleting a cell writes) and the bubbling
    /// routed events the clipboard behavior raises from inside a grid (DataGridPasteBehavior).
    /// </summary>
    public static class DataGridHelper
    {
        /// <summary>
        /// The name of the row item's property that a column shows; empty by default (the column is then read-only to the behavior).
        /// </summary>
        public static readonly DependencyProperty PropertyNameProperty = DependencyProperty.RegisterAttached(
            "PropertyName", typeof(string), typeof(DataGridHelper), new FrameworkPropertyMetadata(string.Empty));

        /// <summary>
        /// The value a deleted or cut cell of the column gets; null by default.
        /// </summary>
        public static readonly DependencyProperty DefaultValueProperty = DependencyProperty.RegisterAttached(
            "DefaultValue", typeof(object), typeof(DataGridHelper), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// Raised (bubbling) when an edit of the behavior failed; the event source is the exception.
        /// </summary>
        public static readonly RoutedEvent ExceptionEvent = EventManager.RegisterRoutedEvent(
            "Exception", RoutingStrategy.Bubble, typeof(EventHandler<RoutedEventArgs>), typeof(DataGridHelper));

        /// <summary>
        /// Raised (bubbling) when the behavior changed a row item's property.
        /// </summary>
        public static readonly RoutedEvent PropertyChangedEvent = EventManager.RegisterRoutedEvent(
            "PropertyChanged", RoutingStrategy.Bubble, typeof(EventHandler<RoutedEventArgs>), typeof(DataGridHelper));

        /// <summary>
        /// Gets the property name of a column.
        /// </summary>
        /// <param name="obj">The column.</param>
        /// <returns>The property name.</returns>
        public static string GetPropertyName(DependencyObject obj)
        {
            return (string)obj.GetValue(PropertyNameProperty);
        }

        /// <summary>
        /// Sets the property name of a column.
        /// </summary>
        /// <param name="obj">The column.</param>
        /// <param name="value">The property name.</param>
        public static void SetPropertyName(DependencyObject obj, string value)
        {
            obj.SetValue(PropertyNameProperty, value);
        }

        /// <summary>
        /// Gets the default value of a column.
        /// </summary>
        /// <param name="obj">The column.</param>
        /// <returns>The default value.</returns>
        public static object GetDefaultValue(DependencyObject obj)
        {
            return obj.GetValue(DefaultValueProperty);
        }

        /// <summary>
        /// Sets the default value of a column.
        /// </summary>
        /// <param name="obj">The column.</param>
        /// <param name="value">The default value.</param>
        public static void SetDefaultValue(DependencyObject obj, object value)
        {
            obj.SetValue(DefaultValueProperty, value);
        }
    }
}

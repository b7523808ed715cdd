/*
 * Declares attached properties and bubbling routed events that XAML can set on, or raise from,
 * grid elements. Nothing here reacts to the values or raises the events; each value is stored per
 * element in WPF's property system. The static Get/Set and Add/Remove pairs follow the WPF naming
 * convention that lets XAML and code reach those properties and events on any element.
 */
using System;
using System.ComponentModel;
using System.Windows;

namespace Dalsario.Process.Behaviors
{
    public static class DataGridHelper
    {
        /// <summary>
        /// Defaults to true, so deletion counts as enabled on any element that does not set it.
        /// </summary>
        public static readonly DependencyProperty IsDeletionEnabledProperty = DependencyProperty.RegisterAttached(
            "IsDeletionEnabled", typeof (bool), typeof (DataGridHelper),
            new FrameworkPropertyMetadata(true));

        /// <summary>
        /// Defaults to an empty string rather than null.
        /// </summary>
        public static readonly DependencyProperty PropertyNameProperty = DependencyProperty.RegisterAttached(
            "PropertyName", typeof (string), typeof (DataGridHelper),
            new FrameworkPropertyMetadata(string.Empty));

        /// <summary>
        /// No default value is given, so the default is null, and no change callback runs.
        /// </summary>
        public static readonly DependencyProperty DefaultValueProperty = DependencyProperty.RegisterAttached(
            "DefaultValue", typeof (object), typeof (DataGridHelper),
            new FrameworkPropertyMetadata((PropertyChangedCallback) null));

        /// <summary>
        /// Bubble routing carries an event raised on a cell up through its ancestors, so one
        /// handler on a container receives it from every descendant.
        /// </summary>
        public static readonly RoutedEvent ExceptionEvent = EventManager.RegisterRoutedEvent(
            "Exception", RoutingStrategy.Bubble, typeof (EventHandler<RoutedEventArgs>), typeof (DataGridHelper));

        public static readonly RoutedEvent InformationEvent = EventManager.RegisterRoutedEvent(
            "Information", RoutingStrategy.Bubble, typeof (EventHandler<RoutedEventArgs>), typeof (DataGridHelper));

        /// <summary>
        /// A routed event, separate from INotifyPropertyChanged's event of the same name.
        /// </summary>
        public static readonly RoutedEvent PropertyChangedEvent = EventManager.RegisterRoutedEvent(
            "PropertyChanged", RoutingStrategy.Bubble, typeof (EventHandler<RoutedEventArgs>), typeof (DataGridHelper));

        public static bool GetIsDeletionEnabled(DependencyObject obj)
        {
            // The value is always registered as bool, so the cast cannot fail; a null obj throws.
            return (bool) obj.GetValue(IsDeletionEnabledProperty);
        }

        public static void SetIsDeletionEnabled(DependencyObject obj, bool value)
        {
            obj.SetValue(IsDeletionEnabledProperty, value);
        }

        public static string GetPropertyName(DependencyObject obj)
        {
            return (string) obj.GetValue(PropertyNameProperty);
        }

        public static void SetPropertyName(DependencyObject obj, string value)
        {
            obj.SetValue(PropertyNameProperty, value);
        }

        public static object GetDefaultValue(DependencyObject obj)
        {
            return obj.GetValue(DefaultValueProperty);
        }

        public static void SetDefaultValue(DependencyObject obj, object value)
        {
            obj.SetValue(DefaultValueProperty, value);
        }

        /// <summary>
        /// Routed event handlers live on UIElement, so a DependencyObject that is not one throws
        /// InvalidCastException.
        /// </summary>
        public static void AddExceptionHandler(DependencyObject obj, RoutedEventHandler handler)
        {
            ((UIElement) obj).AddHandler(ExceptionEvent, handler);
        }

        public static void RemoveExceptionHandler(DependencyObject obj, RoutedEventHandler handler)
        {
            ((UIElement) obj).RemoveHandler(ExceptionEvent, handler);
        }

        public static void AddInformationHandler(DependencyObject obj, RoutedEventHandler handler)
        {
            ((UIElement) obj).AddHandler(InformationEvent, handler);
        }

        public static void RemoveInformationHandler(DependencyObject obj, RoutedEventHandler handler)
        {
            ((UIElement) obj).RemoveHandler(InformationEvent, handler);
        }

        public static void AddPropertyChangedHandler(DependencyObject obj, RoutedEventHandler handler)
        {
            ((UIElement) obj).AddHandler(PropertyChangedEvent, handler);
        }

        public static void RemovePropertyChangedHandler(DependencyObject obj, RoutedEventHandler handler)
        {
            ((UIElement) obj).RemoveHandler(PropertyChangedEvent, handler);
        }
    }
}

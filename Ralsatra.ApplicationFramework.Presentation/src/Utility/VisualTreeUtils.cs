namespace Ralsatra.ApplicationFramework.Presentation.Utility
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;

    /// <summary>
    /// Searches the visual tree above or below an element.
    /// </summary>
    public static class VisualTreeUtils
    {
        /// <summary>
        /// Finds the first element of the given type below an element (the element included),
        /// applying templates that were not applied yet.
        /// </summary>
        /// <param name="element">The element to start at.</param>
        /// <param name="type">The type searched for.</param>
        /// <returns>The element found, or <c>null</c>.</returns>
        public static Visual GetDescendantByType(Visual element, Type type)
        {
            if (element == null)
            {
                return null;
            }

            if (type.IsInstanceOfType(element))
            {
                return element;
            }

            var frameworkElement = element as FrameworkElement;
            if (frameworkElement != null)
            {
                frameworkElement.ApplyTemplate();
            }

            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++)
            {
                var found = GetDescendantByType(VisualTreeHelper.GetChild(element, i) as Visual, type);
                if (found != null)
                {
                    return found;
                }
            }

            return null;
        }

        /// <summary>
        /// Finds the nearest element of the given type above an element (the element included).
        /// </summary>
        /// <typeparam name="T">The type searched for.</typeparam>
        /// <param name="element">The element to start at.</param>
        /// <returns>The element found, or <c>null</c>.</returns>
        public static T FindParentOfType<T>(DependencyObject element) where T : DependencyObject
        {
            return (T)FindParent(element, candidate => candidate is T);
        }

        /// <summary>
        /// Finds the nearest element above an element (the element included) that matches.
        /// </summary>
        /// <param name="element">The element to start at.</param>
        /// <param name="match">The condition.</param>
        /// <returns>The element found, or <c>null</c>.</returns>
        public static DependencyObject FindParent(DependencyObject element, Predicate<DependencyObject> match)
        {
            while (element != null && !match(element))
            {
                element = element is Visual || element is System.Windows.Media.Media3D.Visual3D
                    ? VisualTreeHelper.GetParent(element)
                    : LogicalTreeHelper.GetParent(element);
            }

            return element;
        }
    }

    /// <summary>
    /// A focus scope and the element focused in it.
    /// </summary>
    public class FocusScopeData
    {
        /// <summary>
        /// Gets or sets the focus scope.
        /// </summary>
        public DependencyObject FocusScope { get; set; }

        /// <summary>
        /// Gets or sets the element focused in the scope.
        /// </summary>
        public IInputElement FocusedElement { get; set; }
    }
}

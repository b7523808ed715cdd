using System.Windows;
using System.Windows.Media;

namespace Dalsario.GeneExpressionPlugin.Common.Extensions
{
    /// <summary>
    /// Dependency object extensions
    /// </summary>
    public static class DependencyObjectExtensions
    {
        /// <summary>
        /// Gets the parent of type.
        /// </summary>
        /// <typeparam name="T">The type of the parent.</typeparam>
        /// <param name="dependencyObj">The dependency object.</param>
        public static T GetParentOfType<T>(this DependencyObject dependencyObj) where T : DependencyObject
        {
            // A null start ends the climb, so reaching the root without a match yields null
            // instead of throwing.
            if (dependencyObj == null)
            {
                return null;
            }

            // Only the visual tree is walked; logical parents such as popup owners are not
            // visited.
            DependencyObject parent = VisualTreeHelper.GetParent(dependencyObj);
            var parentTemplate = parent as T;
            if (parentTemplate != null)
            {
                return parentTemplate;
            }

            // Recursion continues from the parent, so the nearest matching ancestor wins; the
            // object itself is never tested.
            T foundParent = parent.GetParentOfType<T>();
            if (foundParent != null)
            {
                return foundParent;
            }

            return null;
        }

        /// <summary>
        /// Gets the child of type.
        /// </summary>
        /// <typeparam name="T">The type of the child</typeparam>
        /// <param name="dependencyObj">The dependency object.</param>
        public static T GetChildOfType<T>(this DependencyObject dependencyObj) where T : DependencyObject
        {
            if (dependencyObj == null)
            {
                return null;
            }

            // Depth-first search: the first matching child at each level is returned before its
            // siblings are tried, so this finds the first match in tree order, not the shallowest.
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(dependencyObj); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(dependencyObj, i) as DependencyObject;

                var childTemplate = child as T;
                if (childTemplate != null)
                {
                    return childTemplate;
                }

                // Descends into a non-matching child before moving to its next sibling.
                T foundChild = child.GetChildOfType<T>();
                if (foundChild != null)
                {
                    return foundChild;
                }
            }
            return null;
        }
    }
}

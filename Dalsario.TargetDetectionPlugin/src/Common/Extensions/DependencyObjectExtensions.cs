using System.Windows;
using System.Windows.Media;

namespace Dalsario.TargetDetectionPlugin.Common.Extensions
{
    /// <summary>
    /// Helper extensions to <see cref="DependencyObject"/> 
    /// </summary>
    public static class DependencyObjectExtensions
    {
        /// <summary>
        /// Gets the parent of type T.
        /// </summary>
        /// <typeparam name="T">The <see cref="DependencyObject"/> to look for</typeparam>
        /// <param name="dependencyObj">The dependency object.</param>
        /// <returns>returns the found <see cref="DependencyObject"/> as T</returns>
        public static T GetParentOfType<T>(this DependencyObject dependencyObj)
            where T : DependencyObject
        {
            // Also ends the upward walk: at the tree root the parent is null, and the recursive
            // call on that null parent returns here.
            if (dependencyObj == null)
            {
                return null;
            }

            // Only visual parents are followed. The logical tree is never consulted.
            DependencyObject parent = VisualTreeHelper.GetParent(dependencyObj);

            T parentOfTypeT = parent as T;
            
            if (parentOfTypeT != null)
            {
                return parentOfTypeT;
            }

            T ancestor = parent.GetParentOfType<T>();

            if (ancestor != null)
            {
                return ancestor;
            }

            return null;
        }

        /// <summary>
        /// Gets the child of type T.
        /// </summary>
        /// <typeparam name="T">The <see cref="DependencyObject"/> to look for</typeparam>
        /// <param name="dependencyObj">The dependency object.</param>
        /// <returns>returns the found <see cref="DependencyObject"/> as T</returns>
        public static T GetChildOfType<T>(this DependencyObject dependencyObj)
            where T : DependencyObject
        {
            if (dependencyObj == null)
            {
                return null;
            }

            // The search is depth-first. The first child's whole subtree is searched before its
            // next sibling, so the match returned is not always the one nearest in depth.
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(dependencyObj); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(dependencyObj, i);

                T childOfTypeT = child as T;

                if (childOfTypeT != null)
                {
                    return childOfTypeT;
                }

                var descendent = child.GetChildOfType<T>();
                if (descendent != null)
                {
                    return descendent;
                }
            }

            return null;
        }
    }
}

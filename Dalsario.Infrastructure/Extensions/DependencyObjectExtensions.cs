namespace Dalsario.Infrastructure.Extensions
{
    using System.Windows;
    using TreeSearch = Dalsario.TargetDetectionPlugin.Common.Extensions.DependencyObjectExtensions;

    /// <summary>
    /// Finds parents and children of a type in the visual tree, for the parts below the plug-ins
    /// (the search itself is the one compiled into this assembly from the plug-ins' common extensions).
    /// </summary>
    public static class DependencyObjectExtensions
    {
        /// <summary>
        /// Gets the nearest visual parent of a type.
        /// </summary>
        /// <typeparam name="T">The type to look for.</typeparam>
        /// <param name="dependencyObj">The dependency object.</param>
        /// <returns>The parent, or <c>null</c>.</returns>
        public static T GetParentOfType<T>(this DependencyObject dependencyObj) where T : DependencyObject
        {
            return TreeSearch.GetParentOfType<T>(dependencyObj);
        }

        /// <summary>
        /// Gets the first visual child of a type, depth-first.
        /// </summary>
        /// <typeparam name="T">The type to look for.</typeparam>
        /// <param name="dependencyObj">The dependency object.</param>
        /// <returns>The child, or <c>null</c>.</returns>
        public static T GetChildOfType<T>(this DependencyObject dependencyObj) where T : DependencyObject
        {
            return TreeSearch.GetChildOfType<T>(dependencyObj);
        }
    }
}

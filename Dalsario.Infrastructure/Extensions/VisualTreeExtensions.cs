namespace Dalsario.Infrastructure.Extensions
{
    using System.Windows;
    using Ralsatra.ApplicationFramework.Presentation.Utility;

    /// <summary>
    /// Extensions to walk the visual tree.
    /// </summary>
    public static class VisualTreeExtensions
    {
        /// <summary>
        /// Finds the nearest ancestor of a type.
        /// </summary>
        /// <typeparam name="T">The type of the ancestor.</typeparam>
        /// <param name="element">The element to start from.</param>
        /// <returns>The ancestor, or <c>null</c>.</returns>
        public static T FindParentOfType<T>(this DependencyObject element) where T : DependencyObject
        {
            return VisualTreeUtils.FindParentOfType<T>(element);
        }
    }
}

// Stand-in for System.Windows.Interactivity (Blend SDK): the contract of objects attached to an element, written from this program's calls.
namespace System.Windows.Interactivity
{
    /// <summary>
    /// An object that can be attached to one <see cref="DependencyObject"/> at a time.
    /// </summary>
    public interface IAttachedObject
    {
        /// <summary>Gets the object this one is attached to.</summary>
        DependencyObject AssociatedObject { get; }

        /// <summary>Attaches to <paramref name="dependencyObject"/>.</summary>
        /// <param name="dependencyObject">The object to attach to.</param>
        void Attach(DependencyObject dependencyObject);

        /// <summary>Detaches from the associated object.</summary>
        void Detach();
    }
}

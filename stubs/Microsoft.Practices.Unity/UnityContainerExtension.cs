// Stand-in for Unity 2 (Microsoft.Practices.Unity): base class of container extensions, written from this program's calls.
namespace Microsoft.Practices.Unity
{
    /// <summary>
    /// An extension added to a container with <c>AddExtension</c> or <c>AddNewExtension&lt;T&gt;</c>
    /// and found again with <c>Configure&lt;T&gt;</c>.
    /// </summary>
    public abstract class UnityContainerExtension
    {
        /// <summary>
        /// Gets the container the extension was added to.
        /// </summary>
        public IUnityContainer Container { get; private set; }

        /// <summary>
        /// Binds the extension to its container and lets it set itself up.
        /// </summary>
        /// <param name="container">The container.</param>
        internal void InitializeExtension(IUnityContainer container)
        {
            this.Container = container;
            this.Initialize();
        }

        /// <summary>
        /// Sets the extension up once it is bound to its container.
        /// </summary>
        protected abstract void Initialize();

        /// <summary>
        /// Undoes what <see cref="Initialize"/> did; nothing by default.
        /// </summary>
        public virtual void Remove()
        {
        }
    }
}

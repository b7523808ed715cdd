// Stand-in for System.Windows.Interactivity (Blend SDK): behaviors that hook themselves to an element, written from this program's calls.
namespace System.Windows.Interactivity
{
    using System.Globalization;
    using System.Windows.Media.Animation;

    /// <summary>
    /// Base class of behaviors: attached to one element through <see cref="Interaction.GetBehaviors"/>,
    /// it calls <see cref="OnAttached"/> and <see cref="OnDetaching"/>.
    /// </summary>
    public abstract class Behavior : Animatable, IAttachedObject
    {
        private readonly Type associatedType;
        private DependencyObject associatedObject;

        /// <summary>
        /// Initializes a new instance of the <see cref="Behavior"/> class.
        /// </summary>
        /// <param name="associatedType">The type of element this behavior can be attached to.</param>
        internal Behavior(Type associatedType)
        {
            this.associatedType = associatedType;
        }

        /// <summary>Gets the element this behavior is attached to.</summary>
        protected DependencyObject AssociatedObject
        {
            get
            {
                this.ReadPreamble();
                return this.associatedObject;
            }
        }

        /// <summary>Gets the type of element this behavior can be attached to.</summary>
        protected Type AssociatedType
        {
            get { return this.associatedType; }
        }

        DependencyObject IAttachedObject.AssociatedObject
        {
            get { return this.AssociatedObject; }
        }

        /// <summary>
        /// Attaches this behavior to <paramref name="dependencyObject"/>.
        /// </summary>
        /// <param name="dependencyObject">The element.</param>
        public void Attach(DependencyObject dependencyObject)
        {
            if (dependencyObject == this.associatedObject)
            {
                return;
            }

            if (this.associatedObject != null)
            {
                throw new InvalidOperationException("The behavior is already attached to another element.");
            }

            if (dependencyObject != null && !this.associatedType.IsInstanceOfType(dependencyObject))
            {
                throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "{0} can only be attached to {1}, not to {2}.", this.GetType().Name, this.associatedType.Name, dependencyObject.GetType().Name));
            }

            this.WritePreamble();
            this.associatedObject = dependencyObject;
            this.WritePostscript();
            this.OnAttached();
        }

        /// <summary>
        /// Detaches this behavior from its element.
        /// </summary>
        public void Detach()
        {
            this.OnDetaching();
            this.WritePreamble();
            this.associatedObject = null;
            this.WritePostscript();
        }

        /// <summary>Called after the behavior was attached.</summary>
        protected virtual void OnAttached()
        {
        }

        /// <summary>Called before the behavior is detached.</summary>
        protected virtual void OnDetaching()
        {
        }

        /// <inheritdoc />
        protected override Freezable CreateInstanceCore()
        {
            return (Freezable)Activator.CreateInstance(this.GetType());
        }
    }

    /// <summary>
    /// A behavior for elements of type <typeparamref name="T"/>.
    /// </summary>
    /// <typeparam name="T">The element type.</typeparam>
    public abstract class Behavior<T> : Behavior
        where T : DependencyObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Behavior{T}"/> class.
        /// </summary>
        protected Behavior()
            : base(typeof(T))
        {
        }

        /// <summary>Gets the element this behavior is attached to.</summary>
        protected new T AssociatedObject
        {
            get { return (T)base.AssociatedObject; }
        }
    }
}

// Stand-in for Prism 2 (Microsoft.Practices.Composite): strong or weak references to delegates, written from this program's calls.
namespace Microsoft.Practices.Composite.Events
{
    using System;
    using System.Reflection;

    /// <summary>
    /// A reference to a delegate.
    /// </summary>
    public interface IDelegateReference
    {
        /// <summary>
        /// Gets the delegate, or <c>null</c> once a weakly held target was collected.
        /// </summary>
        Delegate Target { get; }
    }

    /// <summary>
    /// Holds a delegate strongly, or weakly through its target so that a subscription does not
    /// keep the subscriber alive.
    /// </summary>
    public class DelegateReference : IDelegateReference
    {
        private readonly Delegate strongDelegate;

        private readonly WeakReference weakTarget;

        private readonly MethodInfo method;

        private readonly Type delegateType;

        /// <summary>
        /// Initializes a new instance of the <see cref="DelegateReference"/> class.
        /// </summary>
        /// <param name="delegate">The delegate.</param>
        /// <param name="keepReferenceAlive"><c>true</c> to hold it strongly.</param>
        public DelegateReference(Delegate @delegate, bool keepReferenceAlive)
        {
            if (@delegate == null)
            {
                throw new ArgumentNullException("delegate");
            }

            // A static method has no target to hold weakly, so it is held as it is. As in Prism 2, a
            // weakly held delegate whose target is a compiler-made closure dies with that closure.
            if (keepReferenceAlive || @delegate.Target == null)
            {
                this.strongDelegate = @delegate;
            }
            else
            {
                this.weakTarget = new WeakReference(@delegate.Target);
                this.method = @delegate.Method;
                this.delegateType = @delegate.GetType();
            }
        }

        /// <inheritdoc />
        public Delegate Target
        {
            get
            {
                if (this.strongDelegate != null)
                {
                    return this.strongDelegate;
                }

                object target = this.weakTarget.Target;
                return target == null ? null : Delegate.CreateDelegate(this.delegateType, target, this.method);
            }
        }
    }
}

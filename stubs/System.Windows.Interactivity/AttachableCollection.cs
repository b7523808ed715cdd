// Stand-in for System.Windows.Interactivity (Blend SDK): collections of behaviors, triggers and actions that attach their items, written from this program's calls.
namespace System.Windows.Interactivity
{
    using System.Collections.Generic;
    using System.Collections.Specialized;

    /// <summary>
    /// A collection whose items are attached to the collection's element while it has one.
    /// </summary>
    /// <typeparam name="T">The item type.</typeparam>
    public abstract class AttachableCollection<T> : FreezableCollection<T>, IAttachedObject
        where T : DependencyObject, IAttachedObject
    {
        private readonly List<T> snapshot = new List<T>();
        private DependencyObject associatedObject;

        /// <summary>
        /// Initializes a new instance of the <see cref="AttachableCollection{T}"/> class.
        /// </summary>
        internal AttachableCollection()
        {
            ((INotifyCollectionChanged)this).CollectionChanged += this.OnCollectionChanged;
        }

        /// <summary>Gets the element the items are attached to.</summary>
        protected DependencyObject AssociatedObject
        {
            get
            {
                this.ReadPreamble();
                return this.associatedObject;
            }
        }

        DependencyObject IAttachedObject.AssociatedObject
        {
            get { return this.AssociatedObject; }
        }

        /// <summary>
        /// Attaches the collection, and so its items, to <paramref name="dependencyObject"/>.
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
                throw new InvalidOperationException("The collection is already attached to another element.");
            }

            this.WritePreamble();
            this.associatedObject = dependencyObject;
            this.WritePostscript();
            foreach (T item in this)
            {
                item.Attach(dependencyObject);
            }
        }

        /// <summary>
        /// Detaches the items and the collection from the element.
        /// </summary>
        public void Detach()
        {
            foreach (T item in this)
            {
                item.Detach();
            }

            this.WritePreamble();
            this.associatedObject = null;
            this.WritePostscript();
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // The snapshot tells which items left the collection, also on Reset.
            foreach (T item in this.snapshot)
            {
                if (!this.Contains(item) && this.associatedObject != null)
                {
                    item.Detach();
                }
            }

            foreach (T item in this)
            {
                if (!this.snapshot.Contains(item) && this.associatedObject != null)
                {
                    item.Attach(this.associatedObject);
                }
            }

            this.snapshot.Clear();
            this.snapshot.AddRange(this);
        }
    }

    /// <summary>
    /// The behaviors of one element.
    /// </summary>
    public sealed class BehaviorCollection : AttachableCollection<Behavior>
    {
        /// <inheritdoc />
        protected override Freezable CreateInstanceCore()
        {
            return new BehaviorCollection();
        }
    }

    /// <summary>
    /// The triggers of one element.
    /// </summary>
    public sealed class TriggerCollection : AttachableCollection<TriggerBase>
    {
        /// <inheritdoc />
        protected override Freezable CreateInstanceCore()
        {
            return new TriggerCollection();
        }
    }

    /// <summary>
    /// The actions of one trigger.
    /// </summary>
    public class TriggerActionCollection : AttachableCollection<TriggerAction>
    {
        /// <inheritdoc />
        protected override Freezable CreateInstanceCore()
        {
            return new TriggerActionCollection();
        }
    }
}

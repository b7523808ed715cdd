// Stand-in for System.Windows.Interactivity (Blend SDK): the attached Behaviors and Triggers collections, written from this program's calls.
namespace System.Windows.Interactivity
{
    /// <summary>
    /// Holds the attached <c>Behaviors</c> and <c>Triggers</c> collections of elements.
    /// </summary>
    public static class Interaction
    {
        private static readonly DependencyProperty TriggersProperty = DependencyProperty.RegisterAttached(
            "ShadowTriggers",
            typeof(TriggerCollection),
            typeof(Interaction),
            new FrameworkPropertyMetadata(null, OnCollectionChanged));

        private static readonly DependencyProperty BehaviorsProperty = DependencyProperty.RegisterAttached(
            "ShadowBehaviors",
            typeof(BehaviorCollection),
            typeof(Interaction),
            new FrameworkPropertyMetadata(null, OnCollectionChanged));

        /// <summary>
        /// Gets the triggers of <paramref name="obj"/>, creating and attaching the collection on first use.
        /// </summary>
        /// <param name="obj">The element.</param>
        /// <returns>The triggers.</returns>
        public static TriggerCollection GetTriggers(DependencyObject obj)
        {
            var triggers = (TriggerCollection)obj.GetValue(TriggersProperty);
            if (triggers == null)
            {
                triggers = new TriggerCollection();
                obj.SetValue(TriggersProperty, triggers);
            }

            return triggers;
        }

        /// <summary>
        /// Gets the behaviors of <paramref name="obj"/>, creating and attaching the collection on first use.
        /// </summary>
        /// <param name="obj">The element.</param>
        /// <returns>The behaviors.</returns>
        public static BehaviorCollection GetBehaviors(DependencyObject obj)
        {
            var behaviors = (BehaviorCollection)obj.GetValue(BehaviorsProperty);
            if (behaviors == null)
            {
                behaviors = new BehaviorCollection();
                obj.SetValue(BehaviorsProperty, behaviors);
            }

            return behaviors;
        }

        private static void OnCollectionChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            var oldCollection = args.OldValue as IAttachedObject;
            var newCollection = args.NewValue as IAttachedObject;
            if (oldCollection == newCollection)
            {
                return;
            }

            if (oldCollection != null && oldCollection.AssociatedObject != null)
            {
                oldCollection.Detach();
            }

            if (newCollection != null && obj != null)
            {
                if (newCollection.AssociatedObject != null)
                {
                    throw new InvalidOperationException("The collection is already attached to another element.");
                }

                newCollection.Attach(obj);
            }
        }
    }
}

// Stand-in for System.Windows.Interactivity (Blend SDK): triggers that run their actions, and the event trigger, written from this program's calls.
namespace System.Windows.Interactivity
{
    using System.Reflection;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;

    /// <summary>
    /// Base class of triggers: attached to one element, it runs its <see cref="Actions"/> when it fires.
    /// </summary>
    [ContentProperty("Actions")]
    public abstract class TriggerBase : Animatable, IAttachedObject
    {
        private static readonly DependencyPropertyKey ActionsPropertyKey = DependencyProperty.RegisterReadOnly(
            "Actions",
            typeof(TriggerActionCollection),
            typeof(TriggerBase),
            new FrameworkPropertyMetadata());

        /// <summary>Identifies the <see cref="Actions"/> property.</summary>
        public static readonly DependencyProperty ActionsProperty = ActionsPropertyKey.DependencyProperty;

        private DependencyObject associatedObject;

        /// <summary>
        /// Initializes a new instance of the <see cref="TriggerBase"/> class.
        /// </summary>
        internal TriggerBase()
        {
            this.SetValue(ActionsPropertyKey, new TriggerActionCollection());
        }

        /// <summary>Gets the actions run when the trigger fires.</summary>
        public TriggerActionCollection Actions
        {
            get { return (TriggerActionCollection)this.GetValue(ActionsProperty); }
        }

        /// <summary>Gets the element the trigger is attached to.</summary>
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
        /// Attaches the trigger and its actions to <paramref name="dependencyObject"/>.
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
                throw new InvalidOperationException("The trigger is already attached to another element.");
            }

            this.WritePreamble();
            this.associatedObject = dependencyObject;
            this.WritePostscript();
            this.Actions.Attach(dependencyObject);
            this.OnAttached();
        }

        /// <summary>
        /// Detaches the trigger and its actions.
        /// </summary>
        public void Detach()
        {
            this.OnDetaching();
            this.WritePreamble();
            this.associatedObject = null;
            this.WritePostscript();
            this.Actions.Detach();
        }

        /// <summary>
        /// Runs every action with <paramref name="parameter"/>.
        /// </summary>
        /// <param name="parameter">Handed to the actions.</param>
        protected void InvokeActions(object parameter)
        {
            foreach (TriggerAction action in this.Actions)
            {
                action.CallInvoke(parameter);
            }
        }

        /// <summary>Called after the trigger was attached.</summary>
        protected virtual void OnAttached()
        {
        }

        /// <summary>Called before the trigger is detached.</summary>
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
    /// Runs its actions when the associated element raises the event named <see cref="EventName"/>.
    /// </summary>
    public class EventTrigger : TriggerBase
    {
        /// <summary>Identifies the <see cref="EventName"/> property.</summary>
        public static readonly DependencyProperty EventNameProperty = DependencyProperty.Register(
            "EventName",
            typeof(string),
            typeof(EventTrigger),
            new FrameworkPropertyMetadata("Loaded", OnEventNameChanged));

        private static readonly MethodInfo HandlerMethod = typeof(EventTrigger).GetMethod("OnEvent", BindingFlags.Instance | BindingFlags.NonPublic);

        private object hookedSource;
        private EventInfo hookedEvent;
        private Delegate hookedHandler;

        /// <summary>
        /// Initializes a new instance of the <see cref="EventTrigger"/> class.
        /// </summary>
        public EventTrigger()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EventTrigger"/> class for an event.
        /// </summary>
        /// <param name="eventName">The event's name.</param>
        public EventTrigger(string eventName)
        {
            this.EventName = eventName;
        }

        /// <summary>Gets or sets the name of the element's event that fires the trigger.</summary>
        public string EventName
        {
            get { return (string)this.GetValue(EventNameProperty); }
            set { this.SetValue(EventNameProperty, value); }
        }

        /// <inheritdoc />
        protected override void OnAttached()
        {
            base.OnAttached();
            this.HookEvent();
        }

        /// <inheritdoc />
        protected override void OnDetaching()
        {
            this.UnhookEvent();
            base.OnDetaching();
        }

        private static void OnEventNameChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var trigger = (EventTrigger)d;
            if (trigger.AssociatedObject != null)
            {
                trigger.UnhookEvent();
                trigger.HookEvent();
            }
        }

        private void HookEvent()
        {
            object source = this.AssociatedObject;
            string eventName = this.EventName;
            if (source == null || string.IsNullOrEmpty(eventName))
            {
                return;
            }

            EventInfo eventInfo = source.GetType().GetEvent(eventName);
            if (eventInfo == null)
            {
                throw new ArgumentException(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} has no event named {1}.", source.GetType().Name, eventName));
            }

            // The handler takes (object, EventArgs), which binds to any standard event handler type.
            Delegate handler = Delegate.CreateDelegate(eventInfo.EventHandlerType, this, HandlerMethod);
            eventInfo.AddEventHandler(source, handler);
            this.hookedSource = source;
            this.hookedEvent = eventInfo;
            this.hookedHandler = handler;
        }

        private void UnhookEvent()
        {
            if (this.hookedEvent != null)
            {
                this.hookedEvent.RemoveEventHandler(this.hookedSource, this.hookedHandler);
            }

            this.hookedSource = null;
            this.hookedEvent = null;
            this.hookedHandler = null;
        }

        private void OnEvent(object sender, EventArgs eventArgs)
        {
            this.InvokeActions(eventArgs);
        }
    }
}

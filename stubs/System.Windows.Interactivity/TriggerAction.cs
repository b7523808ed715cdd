// Stand-in for System.Windows.Interactivity (Blend SDK): actions run by triggers, and the command-invoking action, written from this program's calls.
namespace System.Windows.Interactivity
{
    using System.Windows.Input;
    using System.Windows.Media.Animation;

    /// <summary>
    /// Base class of actions run by a trigger.
    /// </summary>
    public abstract class TriggerAction : Animatable, IAttachedObject
    {
        /// <summary>Identifies the <see cref="IsEnabled"/> property.</summary>
        public static readonly DependencyProperty IsEnabledProperty = DependencyProperty.Register(
            "IsEnabled",
            typeof(bool),
            typeof(TriggerAction),
            new FrameworkPropertyMetadata(true));

        private DependencyObject associatedObject;

        /// <summary>
        /// Initializes a new instance of the <see cref="TriggerAction"/> class.
        /// </summary>
        internal TriggerAction()
        {
        }

        /// <summary>Gets or sets whether the action runs when its trigger fires.</summary>
        public bool IsEnabled
        {
            get { return (bool)this.GetValue(IsEnabledProperty); }
            set { this.SetValue(IsEnabledProperty, value); }
        }

        /// <summary>Gets the element the action is attached to.</summary>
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
        /// Attaches the action to <paramref name="dependencyObject"/>.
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
                throw new InvalidOperationException("The action is already attached to another element.");
            }

            this.WritePreamble();
            this.associatedObject = dependencyObject;
            this.WritePostscript();
            this.OnAttached();
        }

        /// <summary>
        /// Detaches the action.
        /// </summary>
        public void Detach()
        {
            this.OnDetaching();
            this.WritePreamble();
            this.associatedObject = null;
            this.WritePostscript();
        }

        /// <summary>
        /// Runs the action if it is attached and enabled.
        /// </summary>
        /// <param name="parameter">The trigger's parameter.</param>
        internal void CallInvoke(object parameter)
        {
            if (this.IsEnabled && this.associatedObject != null)
            {
                this.Invoke(parameter);
            }
        }

        /// <summary>
        /// Does the action's work.
        /// </summary>
        /// <param name="parameter">The trigger's parameter.</param>
        protected abstract void Invoke(object parameter);

        /// <summary>Called after the action was attached.</summary>
        protected virtual void OnAttached()
        {
        }

        /// <summary>Called before the action is detached.</summary>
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
    /// An action for elements of type <typeparamref name="T"/>.
    /// </summary>
    /// <typeparam name="T">The element type.</typeparam>
    public abstract class TriggerAction<T> : TriggerAction
        where T : DependencyObject
    {
        /// <summary>Gets the element the action is attached to.</summary>
        protected new T AssociatedObject
        {
            get { return (T)base.AssociatedObject; }
        }
    }

    /// <summary>
    /// Executes <see cref="Command"/> with <see cref="CommandParameter"/> when its trigger fires,
    /// if the command can execute.
    /// </summary>
    public sealed class InvokeCommandAction : TriggerAction<DependencyObject>
    {
        /// <summary>Identifies the <see cref="Command"/> property.</summary>
        public static readonly DependencyProperty CommandProperty = DependencyProperty.Register(
            "Command",
            typeof(ICommand),
            typeof(InvokeCommandAction),
            null);

        /// <summary>Identifies the <see cref="CommandParameter"/> property.</summary>
        public static readonly DependencyProperty CommandParameterProperty = DependencyProperty.Register(
            "CommandParameter",
            typeof(object),
            typeof(InvokeCommandAction),
            null);

        /// <summary>Gets or sets the command.</summary>
        public ICommand Command
        {
            get { return (ICommand)this.GetValue(CommandProperty); }
            set { this.SetValue(CommandProperty, value); }
        }

        /// <summary>Gets or sets the command's parameter.</summary>
        public object CommandParameter
        {
            get { return this.GetValue(CommandParameterProperty); }
            set { this.SetValue(CommandParameterProperty, value); }
        }

        /// <inheritdoc />
        protected override void Invoke(object parameter)
        {
            ICommand command = this.Command;
            if (command != null && command.CanExecute(this.CommandParameter))
            {
                command.Execute(this.CommandParameter);
            }
        }
    }
}
